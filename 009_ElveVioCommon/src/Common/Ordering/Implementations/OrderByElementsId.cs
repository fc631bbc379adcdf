/*
 * Orders a list of elements by their integer element id, smallest first.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Common.Ordering.Interfaces;

namespace ElveVio.Common.Ordering.Implementations
{
    // The default members ordering: by element id, ascending.
    public class OrderByElementsId : IOrderBy<List<Element>>
    {
        public string Guid => "";

        /// <summary>
        /// A null list gives null; null elements or ids sort first via int.MinValue.
        /// </summary>
        public List<Element> Order(List<Element> items) => items?.OrderBy(x => x?.Id?.IntegerValue ?? int.MinValue).ToList();
    }
}
