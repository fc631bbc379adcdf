namespace ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit
{
    // One split of a plate: its plane and how the pieces there are lengthened.
    public class SegmentSplitInfo
    {
        AutoSplitPlateData _lengtheningData;

        public SegmentSplitInfo(SplitPlane splitPlane, AutoSplitPlateData lengtheningData)
        {
            SplitPlane = splitPlane;
            _lengtheningData = lengtheningData;
        }

        public SplitPlane SplitPlane { get; }

        public AutoSplitPlateData GetSplitLengtheningData() => _lengtheningData;

        public void SetSplitLengtheningData(AutoSplitPlateData data) => _lengtheningData = data;
    }
}
