using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.Cache.GlobalCache;

namespace ElveVio.Revit.FramingExtensions4D
{
    public static class GLOBAL_SETTINGS
    {
        // Show every node of the configuration trees, also those hidden for the current host kind.
        public static bool OPEN_ALL_TREE = false;
        // The document the configuration windows work on.
        public static Document DocumentStatic;
        // Framing data kept between commands; null until a command keeps some.
        public static GlobalBeamsCache GlobalBeamsCache;
    }
}
