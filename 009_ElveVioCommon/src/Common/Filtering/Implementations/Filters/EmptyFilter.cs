/*
 * A filter whose Belongs returns true for any item, including null.
 */
using ElveVio.Common.Filtering.Interfaces;

namespace ElveVio.Common.Filtering.Implementations.Filters
{
    // Lets everything through.
    public class EmptyFilter<T> : IFilter<T>
    {
        public bool Belongs(T item) => true;
    }
}
