using System.Collections.Generic;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // CNC nailing settings of the sheathing layers, one entry per layer number.
    public class CncNailingConfiguration
    {
        public List<CurrentCncNailingConfiguration> LayersConfig { get; set; } = new List<CurrentCncNailingConfiguration>();
    }
}
