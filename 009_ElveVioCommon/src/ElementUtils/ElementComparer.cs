/*
 * Compares Revit elements of one type by ElementId through a shared Instance; the hash is the id's
 * integer value, and 0 for null.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    // elements are equal when their ids are
    public class ElementComparer<T> : IEqualityComparer<T> where T : Element
    {
        public static ElementComparer<T> Instance { get; } = new ElementComparer<T>();

        public bool Equals(T x, T y) => ReferenceEquals(x, y) || (x != null && y != null && x.Id == y.Id);

        public int GetHashCode(T obj) => obj?.Id?.IntegerValue ?? 0;
    }
}
