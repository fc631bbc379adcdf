using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    public static class ElementInfoUtils
    {
        // the element's Mark (ALL_MODEL_MARK), "" when empty
        public static string GetMark(Element e)
        {
            return e?.get_Parameter(BuiltInParameter.ALL_MODEL_MARK)?.AsString() ?? "";
        }
    }
}
