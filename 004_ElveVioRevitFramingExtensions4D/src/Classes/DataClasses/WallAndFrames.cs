/*
 * Pairs a framing host with the frames TotalFrame.GetFrames finds, split by configuration kind:
 * GetMainFrame keeps frames that are not WoodLog, GetWoodLogFrame only the WoodLog ones, Get all
 * of them.
 */
using System.Collections.Generic;
using System.Linq;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>A frame host with its frames.</summary>
    public class WallAndFrames
    {
        /// <summary>
        /// Unlike the static factories, this public constructor keeps an empty frame list instead
        /// of returning null.
        /// </summary>
        public WallAndFrames(FramingHost frameHost) : this(frameHost, TotalFrame.GetFrames(frameHost)) { }

        private WallAndFrames(FramingHost frameHost, List<TotalFrame> frames)
        {
            FrameHost = frameHost;
            Frames = frames;
        }

        public FramingHost FrameHost { get; }
        public List<TotalFrame> Frames { get; }

        public static WallAndFrames GetMainFrame(FramingHost host) =>
            Create(host, TotalFrame.GetFrames(host).FindAll(f => f.GetConfigurationType() != ConfigurationType.WoodLog));

        public static WallAndFrames GetWoodLogFrame(FramingHost host) =>
            Create(host, TotalFrame.GetFrames(host).FindAll(f => f.GetConfigurationType() == ConfigurationType.WoodLog));

        public static WallAndFrames Get(FramingHost host) => Create(host, TotalFrame.GetFrames(host));

        /// <summary>
        /// Null when no frame remains after filtering, so callers must check before reading Frames.
        /// </summary>
        private static WallAndFrames Create(FramingHost host, List<TotalFrame> frames) =>
            frames.Any() ? new WallAndFrames(host, frames) : null;
    }
}
