namespace ElveVio.Revit.FramingExtensions4D.Frame.FrameElements.Opening
{
    // Where a trimmer stud of an opening stands: beside it, above the header or below the sill.
    public enum TrimmerType
    {
        Trimmer,
        TopTrimmer,
        BottomTrimmer
    }
}
