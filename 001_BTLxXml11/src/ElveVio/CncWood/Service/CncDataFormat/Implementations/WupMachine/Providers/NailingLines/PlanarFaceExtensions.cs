using Autodesk.Revit.DB;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    public static class PlanarFaceExtensions
    {
        // The face itself: a planar face is its own smallest planar face.
        public static PlanarFace GetSmallestFace(this PlanarFace face) => face;
    }
}
