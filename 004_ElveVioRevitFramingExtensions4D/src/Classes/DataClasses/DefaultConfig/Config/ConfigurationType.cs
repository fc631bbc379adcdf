namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    /// <summary>Kind of a frame configuration (union of the names the code uses).</summary>
    public enum ConfigurationType
    {
        Invalid, Standard, Quick, Fast, HorizontalNailers, VerticalNailers, HorizontalSiding, VerticalSiding,
        Nailers24, Nailers16, Siding24, Siding16, TrussTop, MainFrame, SecondaryFrame, HorizontalNailer, VerticalNailer,
        Wood, WoodLog, Siding, Batting
    }
}
