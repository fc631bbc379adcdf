/*
 * Reorients a member's side directions so that Right, Front and Top point consistently with a
 * frame's vectors.
 */
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators.PositionVectorsByFrameCorrection
{
    // Right along the frame's left-to-right (or bottom-to-top for vertical members), Front to the frame's normal, Top across both.
    public class BeamPositionVectorsByFrameRightAdjuster : IPositionVectorsByFrameAdjuster
    {
        public PositionVectors Provide(PositionVectorsByFrameAdjusterArgs args)
        {
            var pv = args.PV; var fv = args.FrameVectors;
            // A missing vector set or frame returns the input unchanged, null included.
            if (pv == null || fv == null) return pv;
            XYZ right = PositionVectorsCalculator.Positive(pv.Right, fv.LeftToRight + fv.BottomToTop);
            XYZ front = pv.Front;
            // Whichever of Top or Front lies closer to the frame normal becomes Front; e.g. with
            // |Top·Normal| 0.9 and |Front·Normal| 0.1, Top is taken as Front.
            if (System.Math.Abs(pv.Top.DotProduct(fv.Normal)) > System.Math.Abs(front.DotProduct(fv.Normal))) front = pv.Top;
            front = PositionVectorsCalculator.Positive(front, fv.Normal);
            // Top is rebuilt as Front × Right so that it stays square to the possibly swapped
            // Front; its sign follows BottomToTop minus LeftToRight.
            XYZ top = PositionVectorsCalculator.Positive(front.CrossProduct(right).Normalize(), fv.BottomToTop - fv.LeftToRight);
            return PositionVectorsCalculator.Create(right, top, front);
        }
    }
}
