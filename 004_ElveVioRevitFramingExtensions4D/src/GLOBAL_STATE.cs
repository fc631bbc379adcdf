/*
 * Static fields shared by the whole add-in session. They start as a wood wall until a command
 * assigns them, and the helpers read them on each call.
 */
using Autodesk.Revit.DB.Structure;

namespace ElveVio.Revit.FramingExtensions4D
{
    // What the running framing tool works on; set by the command that starts it.
    public static class GLOBAL_STATE
    {
        public static FrameHostType FRAME_HOST_TYPE = FrameHostType.Wall;
        public static StructuralMaterialType MATERIAL = StructuralMaterialType.Wood;

        public static bool IsSteelTool() => MATERIAL == StructuralMaterialType.Steel;
        public static bool IsConcreteTool() => MATERIAL == StructuralMaterialType.Concrete;
        /// <summary>
        /// Rafter counts as a roof as well.
        /// </summary>
        public static bool IsRoof() => FRAME_HOST_TYPE == FrameHostType.Roof || FRAME_HOST_TYPE == FrameHostType.Rafter;

        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case FrameHostType.Floor: return "Floor";
                case FrameHostType.Roof: return "Roof";
                case FrameHostType.Rafter: return "Rafter";
                // Wall and its alias WallFrame land here; through CONF_PREFIX the result names the
                // configuration sub-folder.
                default: return "Wall";
            }
        }
    }
}
