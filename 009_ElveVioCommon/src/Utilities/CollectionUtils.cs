/*
 * Emptiness checks on any IEnumerable: an ICollection is answered by Count, any other sequence by
 * trying to read its first element.
 */
using System.Collections;

namespace ElveVio.Utilities
{
    public static class CollectionUtils
    {
        public static bool IsNullOrEmptyIList(this IEnumerable list)
        {
            if (list == null) return true;
            if (list is ICollection c) return c.Count == 0;
            IEnumerator en = list.GetEnumerator();
            return !en.MoveNext();
        }

        // not null, but without items
        public static bool IsEmptyIList(this IEnumerable list)
        {
            // Unlike IsNullOrEmptyIList, a null list gives false here.
            return list != null && IsNullOrEmptyIList(list);
        }
    }
}
