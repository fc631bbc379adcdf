/*
 * Selection filter that admits family instances not on the ignore list and whose frame host
 * resolves; reference picks are refused.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Selection.FrameHost
{
    // Lets through frame members (elements whose frame host exists) that are not ignored.
    public class FrameHostStudSelectionFilter : ISelectionFilter
    {
        private readonly List<ElementId> _ignoredIds;

        public FrameHostStudSelectionFilter(List<ElementId> ignoredIds)
        {
            // A null ignore list means nothing is ignored.
            _ignoredIds = ignoredIds ?? new List<ElementId>();
        }

        /// <summary>
        /// The type and ignore-list checks run first, so the host lookup runs only for remaining
        /// candidates.
        /// </summary>
        public bool AllowElement(Element elem) =>
            elem is FamilyInstance && !_ignoredIds.Contains(elem.Id) && ExtractFrameRelatedDataFromElement.GetFramedHostObjectFromStud(elem) != null;

        public bool AllowReference(Reference reference, XYZ position) => false;
    }
}
