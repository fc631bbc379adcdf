using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.WorkshopDrawings.Model
{
    // The two planes that bound a part (e.g. the cut ends of a split part).
    public class TwoBoundingPlanes
    {
        public Plane First { get; set; }
        public Plane Second { get; set; }
    }
}
