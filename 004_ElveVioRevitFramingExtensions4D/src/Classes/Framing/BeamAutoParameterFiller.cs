using Autodesk.Revit.DB;
using ElveVio.Utilities;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Framing
{
    public static class BeamAutoParameterFiller
    {
        // A log member (a "log" framing member, see TotalFrameHelperUtils).
        public static bool IsLog(Element e) => e.IsLog();
    }
}
