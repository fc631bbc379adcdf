using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils.MaterialUtils
{
    public static class MaterialUtils
    {
        // the structural material of a family instance, else the element's first material
        public static Material GetStructuralOrFirstElementMaterial(Element e)
        {
            if (e?.Document == null) return null;
            ElementId id = (e as FamilyInstance)?.StructuralMaterialId;
            if (id == null || id == ElementId.InvalidElementId)
                id = e.GetMaterialIds(false).FirstOrDefault();
            return id == null ? null : e.Document.GetElement(id) as Material;
        }
    }
}
