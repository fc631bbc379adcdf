/*
 * Combines a list of filters with a logical and.
 */
using System.Collections.Generic;
using System.Linq;
using ElveVio.Common.Filtering.Interfaces;

namespace ElveVio.Common.Filtering.Implementations.Filters
{
    // Belongs when every filter lets the item through.
    public class CompositeElementAndFilter<T> : ICompositionFilter<T>
    {
        public List<IFilter<T>> Filters { get; } = new List<IFilter<T>>();

        /// <summary>
        /// Null entries are skipped, and an empty list lets every item through.
        /// </summary>
        public bool Belongs(T item) => Filters.All(f => f == null || f.Belongs(item));
    }
}
