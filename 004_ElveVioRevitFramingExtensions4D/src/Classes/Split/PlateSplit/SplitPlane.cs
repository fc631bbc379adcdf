using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit
{
    // The plane a plate is split at: through the split point, normal along the plate.
    public class SplitPlane
    {
        public SplitPlane(Plane framePlane) { FramePlane = framePlane; }

        public Plane FramePlane { get; }
    }
}
