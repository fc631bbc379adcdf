namespace ElveVio.Revit.FramingExtensions4D.Classes.Split.PlateSplit
{
    // Which of the two pieces at a split is lengthened: the next one at its start or the previous one at its end.
    public enum LengthenEndType
    {
        Start,
        End
    }
}
