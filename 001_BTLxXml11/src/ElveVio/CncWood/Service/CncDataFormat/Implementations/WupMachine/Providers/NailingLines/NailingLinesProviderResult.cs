/*
 * Holds one nailing provider's output: the configuration the calculation actually applied and the
 * nail curves it produced. NailingToBeamsCompleteProvider creates one only when the curve list is
 * non-empty.
 */
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;
using System.Collections.Generic;
using CurrentCncNailingConfiguration = ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame.CurrentCncNailingConfiguration;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    public class NailingLinesProviderResult
    {
        public CurrentCncNailingConfiguration AppliedConfig { get; set; }

        public List<NailingCurve> NailCurves { get; set; }
    }
}
