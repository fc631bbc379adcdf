namespace ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit
{
    // How far the pieces at a split run past the split plane (negative: stop short of it), feet.
    public class AutoSplitPlateData
    {
        public double LengthenStart { get; set; }
        public double LengthenEnd { get; set; }
        public LengthenEndType LengthenEnds { get; set; }
    }
}
