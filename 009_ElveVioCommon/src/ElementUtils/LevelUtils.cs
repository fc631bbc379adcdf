using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    public static class LevelUtils
    {
        // the level element the element is placed on (null if none)
        public static Element GetLevel(Element e)
        {
            if (e?.Document == null || e.LevelId == null || e.LevelId == ElementId.InvalidElementId) return null;
            return e.Document.GetElement(e.LevelId);
        }
    }
}
