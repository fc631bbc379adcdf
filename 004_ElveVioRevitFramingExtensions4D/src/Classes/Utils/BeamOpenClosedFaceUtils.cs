using Autodesk.Revit.DB;
using ElveVio.ElementUtils;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class BeamOpenClosedFaceUtils
    {
        // distances from the location line to the side faces along and against FacingOrientation; members are centred on their line
        public static void GetFaseSideOffset(FamilyInstance beam, out double offsetFacing, out double offsetOpposite)
        {
            offsetFacing = offsetOpposite = BeamUtils.GetB(beam) / 2;
        }
    }
}
