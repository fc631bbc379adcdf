using Autodesk.Revit.DB.Structure;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;

namespace ElveVio.CncWood
{
    /// <summary>Global state of the running CNC export: chosen machine, exported material, command caption.</summary>
    public static class Core
    {
        public static CncType SawType { get; set; } = CncType.Hundegger;
        public static StructuralMaterialType Material { get; set; } = StructuralMaterialType.Wood;
        public static string CommandName { get; set; } = "Export to CNC";
    }
}
