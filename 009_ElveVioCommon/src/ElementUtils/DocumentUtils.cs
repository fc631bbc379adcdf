/*
 * Deletes a list of elements by their ids in one Delete call; a null document or a null or empty
 * list does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    public static class DocumentUtils
    {
        public static void DeleteElements(List<Element> elements, Document doc)
        {
            if (doc == null || elements == null || elements.Count == 0) return;
            doc.Delete(elements.Select(x => x.Id).ToList());
        }
    }
}
