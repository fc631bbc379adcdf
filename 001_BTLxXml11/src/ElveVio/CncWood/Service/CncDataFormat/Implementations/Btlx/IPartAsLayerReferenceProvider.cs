/*
 * A value provider returning a list of BTLx ReferenceType for PartAsLayerReferenceProviderArgs.
 */
using System.Collections.Generic;
using BTLxXml;
using ElveVio.Common.ValueProviders.Interfaces;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    public interface IPartAsLayerReferenceProvider : IValueProvider<PartAsLayerReferenceProviderArgs, List<ReferenceType>> { }
}
