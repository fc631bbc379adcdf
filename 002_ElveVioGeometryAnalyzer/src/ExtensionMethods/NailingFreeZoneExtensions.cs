using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.Utilities;

namespace ElveVio.GeometryAnalyzer.ExtensionMethods
{
    public static class NailingFreeZoneExtensions
    {
        // The Element overload is ElveVio.Utilities.TotalFrameHelperUtils.IsNailingFreeZoneMember (callers import both namespaces).
        public static bool IsNailingFreeZoneMember(this IParsedElement e) => e?.E?.IsNailingFreeZoneMember() == true;
    }
}
