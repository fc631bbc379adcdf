/*
 * Derives the frame's bounding planes from one layer: the members of that layer, its PI and PE
 * planes, and the frame vectors.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Utils;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Utilities;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.FrameBoudaryPlanesProviders
{
    /// <summary>The frame's six planes from the members of its main layer.</summary>
    public class ParsedFrameBoundingPlanesProviderByMainLayer : IParsedFrameBoundingPlanesProvider
    {
        public BoundingPlanes Provide(CncFrame frame)
        {
            // Find takes the first layer in list order that is main and has members, so an empty
            // main layer is skipped for a later one.
            var main = frame.Layers.Find(x => x.IsMain && !x.LayerMainElements.IsNullOrEmptyIList());
            // Returns null, not an empty BoundingPlanes, when no such layer exists, and callers
            // must check for it.
            return main == null ? null
                : ModelParsingUtils.DefineBoundingPlanesByMainFrame(main.LayerMainElements, main.PI, main.PE, frame.FrameVectors);
        }
    }
}
