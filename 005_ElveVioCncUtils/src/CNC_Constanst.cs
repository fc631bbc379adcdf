/*
 * Defines three shared parameter name strings for CNC settings, held together as static fields.
 */
namespace ElveVio.CncUtils
{
    public static class CNC_Constanst
    {
        public static string Parameter_CNC_Type = "CNC Type";
        public static string Parameter_CNC_Nailing = "CNC Nailing";
        public static string Parameter_Build_in_Place = "Build in Place";
    }
}
