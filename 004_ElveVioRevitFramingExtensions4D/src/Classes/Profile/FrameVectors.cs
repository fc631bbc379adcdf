using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Profile
{
    // Frame directions of a framing host, with the transform applied to the frame when it is parsed.
    public class FrameVectors : FrameVectorBase
    {
        public FrameVectors(FrameVectorBase source)
        {
            Normal = source.Normal;
            LeftToRight = source.LeftToRight;
            BottomToTop = source.BottomToTop;
        }

        public Transform AppliedTransform { get; set; } = Transform.Identity;

        // Side directions of a sheet or layer whose front faces the given normal.
        public PositionVectors GetPV(XYZ normal) => new PositionVectors
        {
            Left = LeftToRight.Negate(), Right = LeftToRight, Bottom = BottomToTop.Negate(), Top = BottomToTop,
            Front = normal, Back = normal.Negate()
        };
    }
}
