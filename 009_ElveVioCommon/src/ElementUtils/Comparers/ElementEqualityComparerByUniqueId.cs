/*
 * Compares elements by their UniqueId strings, so separate objects for one element match in sets
 * and dictionaries; null hashes to 0.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils.Comparers
{
    public class ElementEqualityComparerByUniqueId : IEqualityComparer<Element>
    {
        public bool Equals(Element x, Element y) => ReferenceEquals(x, y) || (x != null && y != null && x.UniqueId == y.UniqueId);

        public int GetHashCode(Element obj) => obj?.UniqueId?.GetHashCode() ?? 0;
    }
}
