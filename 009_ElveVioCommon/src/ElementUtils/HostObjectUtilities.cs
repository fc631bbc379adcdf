using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    public static class HostObjectUtilities
    {
        // load bearing = the host's Yes/No "Structural" parameter (Revit's structural usage flag of walls / floors)
        public static bool IsBearing(Element host)
        {
            return ParameterUtilsAc.GetParameterValueAsBooleanNotNullable(host, "Structural");
        }
    }
}
