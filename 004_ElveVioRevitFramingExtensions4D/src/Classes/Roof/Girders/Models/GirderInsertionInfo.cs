using System.Collections.Generic;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models
{
    // What is stored on an inserted girder (XML in extensible storage): its side beams, its type and its height offset.
    public class GirderInsertionInfo
    {
        public List<string> SideBeamUniqueIds { get; set; } = new List<string>();
        public string SymbolUniqueId { get; set; }
        public double Offset { get; set; }
    }
}
