/*
 * Nogging settings; each new instance starts with its own NoggingBlock.
 */
namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement
{
    public class NoggingSettings
    {
        public NoggingBlock Block { get; set; } = new NoggingBlock();
    }
}
