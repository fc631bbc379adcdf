namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models
{
    // How girders are inserted: type (by name; empty = the girder type of the document), height offset over the datum (feet), marks.
    public class GirderInsertionConfig
    {
        public string Name { get; set; }
        public string GirderSymbolName { get; set; }
        public double Offset { get; set; }
        public RoofMarkConfig MarkConfig { get; set; } = new RoofMarkConfig();
    }
}
