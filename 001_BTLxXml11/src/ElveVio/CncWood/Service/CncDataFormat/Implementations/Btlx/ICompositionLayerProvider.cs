/*
 * A value provider that builds a BTLx composite layer from CompositionLayerProviderArgs.
 */
using BTLxXml;
using ElveVio.Common.ValueProviders.Interfaces;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    public interface ICompositionLayerProvider : IValueProvider<CompositionLayerProviderArgs, CompositeLayerType> { }
}
