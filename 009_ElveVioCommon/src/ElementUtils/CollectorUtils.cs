/*
 * Lookups of elements in a Revit document. Single elements are found by id or unique id and come
 * back null when the id is null or empty or the document is null. Lists hold every non-type
 * element of a category or of a class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    public static class CollectorUtils
    {
        public static Element GetElement(Document doc, ElementId id)
        {
            return id == null ? null : doc?.GetElement(id);
        }

        public static Element GetElement(Document doc, string uniqueId)
        {
            return string.IsNullOrEmpty(uniqueId) ? null : doc?.GetElement(uniqueId);
        }

        // instances (not types) of a category
        public static List<Element> GetElementsOfCategory(Document doc, BuiltInCategory category)
        {
            return new FilteredElementCollector(doc).OfCategory(category).WhereElementIsNotElementType().ToList();
        }

        // instances (not types) of a Revit class, e.g. typeof(Wall)
        public static List<Element> GetElementsOfCategoryClass(Document doc, Type type)
        {
            // Each call builds a new collector, so each call scans the document again.
            return new FilteredElementCollector(doc).OfClass(type).WhereElementIsNotElementType().ToList();
        }
    }
}
