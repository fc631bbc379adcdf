/*
 * Compares the ToString texts of two items chunk by chunk, alternating runs of digits and
 * non-digits, so embedded numbers compare by value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ElveVio.Utilities.Comparers
{
    // Natural order of the items' texts ("W2" before "W10"), invariant culture, ignoring case.
    public class AlphanumComparatorIvariantCultureInfo<T> : IComparer<T>
    {
        public int Compare(T x, T y)
        {
            // Null items compare as empty text, so they sort before any non-empty one.
            string a = x?.ToString() ?? "", b = y?.ToString() ?? "";
            int i = 0, j = 0;
            while (i < a.Length && j < b.Length)
            {
                string ca = Chunk(a, ref i), cb = Chunk(b, ref j);
                // Two digit runs compare as decimals, so "007" equals "7" and the comparison moves
                // on to the next chunk. Mixed runs, or a digit run too long for decimal, compare
                // as text ignoring case.
                int r = char.IsDigit(ca[0]) && char.IsDigit(cb[0]) && decimal.TryParse(ca, NumberStyles.None, CultureInfo.InvariantCulture, out var na)
                        && decimal.TryParse(cb, NumberStyles.None, CultureInfo.InvariantCulture, out var nb)
                    ? na.CompareTo(nb)
                    : string.Compare(ca, cb, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase);
                if (r != 0) return r;
            }
            // When all shared chunks are equal, the text with more left over sorts last; for
            // example "A1" comes before "A1b".
            return (a.Length - i).CompareTo(b.Length - j);
        }

        // the run of digits or of non-digits starting at index i
        private static string Chunk(string s, ref int i)
        {
            int start = i;
            bool digit = char.IsDigit(s[i]);
            while (i < s.Length && char.IsDigit(s[i]) == digit) i++;
            return s.Substring(start, i - start);
        }
    }
}
