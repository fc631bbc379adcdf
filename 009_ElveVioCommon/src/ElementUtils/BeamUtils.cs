using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace ElveVio.ElementUtils
{
    // Beam sizes are the family's "b" (width) and "d" (depth) parameters, instance or type (feet).
    public static class BeamUtils
    {
        public static double GetB(Element beam) => ParameterUtilsAc.GetParameterValueAsDoubleNotNullable(beam.GetParameter_InstanceOrType("b"));

        public static double GetBeamD(Element beam) => ParameterUtilsAc.GetParameterValueAsDoubleNotNullable(beam.GetParameter_InstanceOrType("d"));

        // places a structural beam of the symbol along the curve
        public static FamilyInstance Insert(Document doc, Curve curve, FamilySymbol symbol, bool disallowJoins)
        {
            if (doc == null || curve == null || symbol == null) return null;
            if (!symbol.IsActive) symbol.Activate();
            FamilyInstance beam = doc.Create.NewFamilyInstance(curve, symbol, null, StructuralType.Beam);
            if (disallowJoins) DisallowJoins(beam);
            return beam;
        }

        public static void DisallowJoins(FamilyInstance beam)
        {
            if (beam == null) return;
            StructuralFramingUtils.DisallowJoinAtEnd(beam, 0);
            StructuralFramingUtils.DisallowJoinAtEnd(beam, 1);
        }
    }
}
