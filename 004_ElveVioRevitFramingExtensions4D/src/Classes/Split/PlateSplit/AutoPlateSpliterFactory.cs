/*
 * Chooses which plate splitter a wall frame uses from one flag in the frame's tool settings; both
 * kinds receive the same framing manager.
 */
using ElveVio.Revit.FramingExtensions4D.Classes.Framing;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit
{
    public class AutoPlateSpliterFactory
    {
        readonly WallFramingManager _frameManager;
        public AutoPlateSpliterFactory(WallFramingManager frameManager)
        {
            _frameManager = frameManager;
        }
        public IAutoPlateSplitter Create()
        {
            // When UseSpecialRuleForSplitPlates is on, the minimal-last-plate-length rule applies;
            // otherwise the default AutoPlateSplitter is used.
            if (_frameManager.Frame.CommonWallFrameInfo.ToolsSettings.UseSpecialRuleForSplitPlates)
                return new MinimalLengthOfLastPlateSplitter(_frameManager);

            return new AutoPlateSplitter(_frameManager);
        }
    }
}
