using System.Collections.Generic;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // The nailing settings of one sheathing layer (1 = first from the frame); a distance not set is 0.
    public class CurrentCncNailingConfiguration
    {
        public int SheathingLayerNumber { get; set; } = 1;
        public List<CncNailingOffset> Offsets { get; set; } = new List<CncNailingOffset>();

        public double GetOffset(NailingLineOffsetType type) => Offsets.Find(x => x.Type == type)?.Value ?? 0;
    }
}
