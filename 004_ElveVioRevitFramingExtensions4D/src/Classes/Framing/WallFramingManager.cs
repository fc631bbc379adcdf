/*
 * Gathers, for a framing host, its first frame and the plate split lengths, read from parameters
 * of the direct frame host (instance or type). At construction the special split-plate rule flag
 * is copied into the frame's tool settings. Everything is read once, so later parameter changes
 * need a new manager.
 */
using System.Linq;
using ElveVio.ElementUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Framing
{
    // A framed wall as the plate splitters see it: its frame and its split settings (parameters of the wall or its type).
    public class WallFramingManager
    {
        public WallFramingManager(FramingHost host)
        {
            Host = host;
            // Null when the host has no frame; the split settings are still built.
            Frame = TotalFrame.GetFrames(host).FirstOrDefault();
            var wall = host.DirectFrameHost;
            // Length reads through Host, so Host must be assigned before this block.
            AutoSplitSettings = new AutoSplitSettings
            {
                StockLength = Length("Plate Stock Length"),
                SplitLengthening = Length("Plate Split Lengthening"),
                MinimalLastPlateLength = Length("Minimal Last Plate Length"),
            };
            if (Frame != null)
                Frame.CommonWallFrameInfo.ToolsSettings.UseSpecialRuleForSplitPlates = ParameterUtilsAc.GetParameterValueAsBooleanNotNullableInstanceOrType(wall, "Use Special Rule For Split Plates");
        }

        double Length(string name) => ParameterUtilsAc.GetParameterValueAsDoubleNotNullable(Host.DirectFrameHost.GetParameter_InstanceOrType(name));

        public FramingHost Host { get; }
        public TotalFrame Frame { get; }
        public AutoSplitSettings AutoSplitSettings { get; }
    }
}
