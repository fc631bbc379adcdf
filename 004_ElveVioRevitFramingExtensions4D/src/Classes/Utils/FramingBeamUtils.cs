using Autodesk.Revit.DB;
using ElveVio.ElementUtils;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingBeamUtils
    {
        // section height of a framing member: its "d" parameter (instance or type)
        public static double GetH(FamilyInstance beam) => BeamUtils.GetBeamD(beam);
    }
}
