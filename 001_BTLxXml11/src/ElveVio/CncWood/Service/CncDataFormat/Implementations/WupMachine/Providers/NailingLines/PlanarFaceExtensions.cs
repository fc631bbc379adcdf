using Autodesk.Revit.DB;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    public static class PlanarFaceExtensions
    {
        // A planar face is its own smallest planar face (the stand-in's faces are not split).
        public static PlanarFace GetSmallestFace(this PlanarFace face) => face;
    }
}
