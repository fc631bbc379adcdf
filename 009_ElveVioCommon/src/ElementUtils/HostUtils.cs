/*
 * Finds the family instances whose Host is the given element by scanning every family instance in
 * the document and comparing host ids; null inputs give an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    public static class HostUtils
    {
        // family instances hosted by the element
        public static List<Element> FindElementsHostetByElement(Element host, Document doc)
        {
            if (host == null || doc == null) return new List<Element>();
            return new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance))
                .Where(x => (x as FamilyInstance).Host?.Id == host.Id).ToList();
        }
    }
}
