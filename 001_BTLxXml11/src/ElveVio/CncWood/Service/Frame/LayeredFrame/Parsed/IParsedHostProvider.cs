/*
 * Contract that produces the analysed host for a document container.
 */
using ElveVio.ElementExtentions;

namespace ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed
{
    public interface IParsedHostProvider
    {
        IParsedHost Provide(DocumentContainer docH);
    }
}
