namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    // Switches of the framing tools.
    public class ToolsSettings
    {
        public bool EnableFormulasForWoodElements { get; set; }
        // plates are split so that the last piece keeps the minimal length (MinimalLengthOfLastPlateSplitter)
        public bool UseSpecialRuleForSplitPlates { get; set; }
    }
}
