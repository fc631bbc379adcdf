namespace ElveVio.Revit.FramingExtensions4D.Forms.MarkupExtensions.EnumerationExtension
{
    // An enum value with the text a list shows for it.
    public class EnumerationMember
    {
        public object Value { get; set; }
        public string Description { get; set; }
    }
}
