using ElveVio.ElementUtils;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers
{
    public static class ParsedElementHostExtensions
    {
        // Mark of the wall, floor or roof that frames the member (its own mark when it has no framing host).
        public static string HostMark(this IParsedElement element) =>
            ElementInfoUtils.GetMark(ExtractFrameRelatedDataFromElement.GetFramedHostObjectFromStud(element.E)?.DirectFrameHost ?? element.E);
    }
}
