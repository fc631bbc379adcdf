using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    // Element properties the CNC export reads from parameters.
    public static class CNCElementProperties
    {
        // a part set "Excluded" is left out of the export
        public static readonly (BuiltInParameter BuildInParameter, string Name) ExcludeFromCNCParameter = (BuiltInParameter.DPART_EXCLUDED, "Excluded");
    }
}
