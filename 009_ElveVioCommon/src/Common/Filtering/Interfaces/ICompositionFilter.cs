using System.Collections.Generic;

namespace ElveVio.Common.Filtering.Interfaces
{
    // A filter made of other filters.
    public interface ICompositionFilter<T> : IFilter<T>
    {
        List<IFilter<T>> Filters { get; }
    }
}
