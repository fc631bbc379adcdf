/*
 * Tests whether one item belongs, for filters over items of type T.
 */
namespace ElveVio.Common.Filtering.Interfaces
{
    public interface IFilter<T>
    {
        bool Belongs(T item);
    }
}
