/*
 * Pairs one analysed sheathing part with the sources its nailing lines come from. The frame the
 * part is nailed to is not set by the constructor and is filled in later through
 * PartNailedToFrame.
 */
using System.Collections.Generic;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // A sheathing part and the sources of its nailing lines.
    public class PartNailingInfo
    {
        public PartNailingInfo(PartAnalysisInfo partInfo, List<PartNailingSource> partNailingSources)
        {
            PartInfo = partInfo;
            PartNailingSources = partNailingSources;
        }

        public PartAnalysisInfo PartInfo { get; }
        public List<PartNailingSource> PartNailingSources { get; }
        public TotalFrame PartNailedToFrame { get; set; }
    }
}
