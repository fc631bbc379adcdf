using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines
{
    // A layer with nailing settings for its number: lines along the frame members under its parts; else none.
    public class NailerProvider : INailerProvider
    {
        private readonly DocumentContainer _docH;

        public NailerProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public INailingLinesProvider Provide(NailerProviderArgs args) =>
            CncNailingCalculator.GetCncNailingConfig(args?.Config?.GetAsCncNailingConfig(), args?.SheathingLayerNumber ?? 0) == null
                ? new NailingProviderEmpty()
                : (INailingLinesProvider)new NailingToBeamsCompleteProvider(_docH);
    }
}
