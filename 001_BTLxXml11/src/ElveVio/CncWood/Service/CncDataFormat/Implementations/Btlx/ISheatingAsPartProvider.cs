/*
 * A value provider turning SheatingAsPartProviderArgs into one BTLx part.
 */
using BTLxXml;
using ElveVio.Common.ValueProviders.Interfaces;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    public interface ISheatingAsPartProvider : IValueProvider<SheatingAsPartProviderArgs, PartType> { }
}
