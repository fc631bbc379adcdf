using ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    // The nailing settings for a sheathing layer of a frame, by the layer's number among the frame's sheathing layers.
    public class CurrentCncNailingConfigurationProvider
    {
        private readonly CncFrame _frame;

        public CurrentCncNailingConfigurationProvider(CncFrame frame)
        {
            _frame = frame;
        }

        public CurrentCncNailingConfiguration GetCurrentCncNailingConfiguration(CompoundStructureLayerInfo layer, CncNailingConfiguration config) =>
            CncNailingCalculator.GetCncNailingConfig(config, CncNailingCalculator.GetSheathingLayerNumber(_frame.DocH.Doc,
                NailingToBeamsCompleteProvider.GetSheathingLayersInfo(_frame), layer));
    }
}
