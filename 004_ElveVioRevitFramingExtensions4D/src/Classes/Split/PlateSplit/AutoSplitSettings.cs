namespace ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit
{
    // Plate split settings of a wall (feet).
    public class AutoSplitSettings
    {
        // longest plate piece; 0: plates are not split
        public double StockLength { get; set; }
        // the step by which a split moves off its plane; splits of stacked rows keep 1.5 times this apart
        public double SplitLengthening { get; set; }
        // shortest last piece of a plate under the special rule (MinimalLengthOfLastPlateSplitter)
        public double MinimalLastPlateLength { get; set; }
    }
}
