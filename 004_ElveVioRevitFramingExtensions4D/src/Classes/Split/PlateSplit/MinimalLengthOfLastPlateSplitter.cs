using ElveVio.Revit.FramingExtensions4D.Classes.Framing;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit
{
    // As AutoPlateSplitter, but a split that would leave a last piece shorter than MinimalLastPlateLength moves back to leave exactly that.
    public class MinimalLengthOfLastPlateSplitter : AutoPlateSplitter
    {
        public MinimalLengthOfLastPlateSplitter(WallFramingManager frameManager) : base(frameManager)
        {
        }

        protected override double NextSplit(double last, double length, AutoSplitSettings settings)
        {
            double p = base.NextSplit(last, length, settings), keep = length - settings.MinimalLastPlateLength;
            return keep < p && keep > last + Eps ? keep : p;
        }
    }
}
