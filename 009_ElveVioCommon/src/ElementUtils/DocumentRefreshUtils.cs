/*
 * Regenerate runs first so that pending model changes are computed before the active view is
 * redrawn.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ElveVio.ElementUtils
{
    public static class DocumentRefreshUtils
    {
        public static void RegenerateWithRefreshActiveView(Document doc)
        {
            doc.Regenerate();
            RefreshActiveView(doc);
        }

        public static void RefreshActiveView(Document doc)
        {
            new UIDocument(doc).RefreshActiveView();
        }
    }
}
