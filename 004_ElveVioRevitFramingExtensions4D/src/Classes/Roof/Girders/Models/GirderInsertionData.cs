/*
 * Collects what girder placement needs; GirderInsertionDataProvider fills it step by step and sets
 * LC, Offset and GirderSymbol last, from the insertion dialog.
 */
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models
{
    // Everything needed to place (or change) one girder.
    public class GirderInsertionData
    {
        public Curve LC { get; set; }
        public Element GirderSymbol { get; set; }
        public Element GirderInstance { get; set; }
        public GirderInsertionConfig Config { get; set; }
        public GirderSideBeams SideBeams { get; set; }
        public Element HostRoof { get; set; }
        public double Offset { get; set; }
    }
}
