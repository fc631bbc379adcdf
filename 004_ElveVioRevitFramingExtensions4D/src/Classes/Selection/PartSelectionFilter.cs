/*
 * Selection filter that admits only Part elements and refuses reference picks, so only whole parts
 * are selectable.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Selection
{
    // Lets through parts only.
    public class PartSelectionFilter : ISelectionFilter
    {
        public bool AllowElement(Element elem) => elem is Part;

        public bool AllowReference(Reference reference, XYZ position) => false;
    }
}
