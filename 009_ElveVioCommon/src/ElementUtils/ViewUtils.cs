using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    public static class ViewUtils
    {
        public static string GetViewName(this View view) => view?.Name;

        // Revit refuses duplicate view names: the exception reaches the caller
        public static void SetViewName(this View view, string name)
        {
            view.Name = name;
        }
    }
}
