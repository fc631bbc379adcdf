/*
 * Supplies Wup objects built on the DocumentContainer given at construction, passing that
 * container to each Wup directly and through a NailerProvider.
 */
using ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers
{
    public class WupProvider : IProvider<Wup>
    {
        private DocumentContainer _docH;

        public WupProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public Wup Provide()
        {
            // Each call builds a new Wup and NailerProvider; nothing is cached between calls.
            return new Wup(_docH, new NailerProvider(_docH));
        }
    }
}
