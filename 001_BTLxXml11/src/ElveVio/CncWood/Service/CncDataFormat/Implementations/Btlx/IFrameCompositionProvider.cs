/*
 * A value provider that turns one parsed host into a BTLx composite element.
 */
using BTLxXml;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.Common.ValueProviders.Interfaces;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    public interface IFrameCompositionProvider : IValueProvider<IParsedHost, CompositeElementType> { }
}
