/*
 * Null-tolerant helpers over sequences: filtering passes a null source through, and iteration does
 * nothing on null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElveVio.CollectionExtensions
{
    public static class CollectionExtensions
    {
        // Where that tolerates a null source (gives null)
        public static IEnumerable<T> FindAllExt<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return source?.Where(predicate);
        }

        /// <summary>
        /// Runs action on each item in order; a null source is skipped.
        /// </summary>
        public static void ForEachExt<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null) return;
            foreach (T item in source) action(item);
        }
    }
}
