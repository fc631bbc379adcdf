/*
 * Turns a parsed element's four corner points into a BoundaryPointsByFrame. Each of BLP, TLP, TRP
 * and BRP is kept as read from the element's BP and paired with that point recalculated against
 * the host's BP planes. The element supplies the corners, and the host supplies the reference
 * planes and the document.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Utils;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations
{
    /// <summary>Corner points of a member (or sheet), and the same re-expressed against the frame's left, bottom and front planes.</summary>
    public class BeamBoundaryPointsCalculatorByFrame : IPanelBoundaryPointsCalculatorByFrame
    {
        public BoundaryPointsByFrame Calculate(IParsedHost parsedFrame, IParsedElement element)
        {
            var bp = element.BP;
            var frameBp = parsedFrame.BP;
            var doc = parsedFrame.DocH.Doc;
            // All four conversions pass the frame's Left, Bottom and Front planes in that order
            // with the same -1 arguments, the same pattern the BTLx point provider uses.
            return new BoundaryPointsByFrame
            {
                BLP = bp.BLP,
                BLPbyFrameBP = ModelParsingUtils.RecalculatePointByPlanes(doc, bp.BLP, frameBp.Left, frameBp.Bottom, frameBp.Front, -1, -1, -1),
                TLP = bp.TLP,
                TLPbyFrameBP = ModelParsingUtils.RecalculatePointByPlanes(doc, bp.TLP, frameBp.Left, frameBp.Bottom, frameBp.Front, -1, -1, -1),
                TRP = bp.TRP,
                TRPbyFrameBP = ModelParsingUtils.RecalculatePointByPlanes(doc, bp.TRP, frameBp.Left, frameBp.Bottom, frameBp.Front, -1, -1, -1),
                BRP = bp.BRP,
                BRPbyFrameBP = ModelParsingUtils.RecalculatePointByPlanes(doc, bp.BRP, frameBp.Left, frameBp.Bottom, frameBp.Front, -1, -1, -1),
            };
        }
    }
}
