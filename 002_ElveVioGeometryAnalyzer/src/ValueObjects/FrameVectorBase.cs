using Autodesk.Revit.DB;

namespace ElveVio.GeometryAnalyzer.ValueObjects
{
    // The three directions of a frame: its normal (towards the exterior), left to right, bottom to top.
    public class FrameVectorBase
    {
        public XYZ Normal { get; set; }
        public XYZ LeftToRight { get; set; }
        public XYZ BottomToTop { get; set; }

        public static FrameVectorBase Create(XYZ normal, XYZ leftToRight, XYZ bottomToTop) =>
            new FrameVectorBase { Normal = normal, LeftToRight = leftToRight, BottomToTop = bottomToTop };
    }
}
