using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // One distance of a nailing configuration (feet).
    public class CncNailingOffset
    {
        public NailingLineOffsetType Type { get; set; }
        public double Value { get; set; }
    }
}
