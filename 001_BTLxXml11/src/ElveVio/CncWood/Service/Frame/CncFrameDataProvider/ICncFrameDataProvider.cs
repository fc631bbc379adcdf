/*
 * Contract that collects a list of T items from a document container.
 */
using System.Collections.Generic;
using ElveVio.ElementExtentions;

namespace ElveVio.CncWood.Service.Frame.CncFrameDataProvider
{
    public interface ICncFrameDataProvider<T>
    {
        List<T> Provide(DocumentContainer docH);
    }
}
