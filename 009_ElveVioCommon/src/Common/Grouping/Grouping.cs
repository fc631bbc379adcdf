using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ElveVio.Common.Grouping
{
    // A group made by hand (IGrouping has no public constructor in LINQ).
    public class Grouping<TKey, T> : IGrouping<TKey, T>
    {
        private readonly List<T> _items;

        public Grouping(TKey key, IEnumerable<T> items)
        {
            Key = key;
            _items = items?.ToList() ?? new List<T>();
        }

        public TKey Key { get; }

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
