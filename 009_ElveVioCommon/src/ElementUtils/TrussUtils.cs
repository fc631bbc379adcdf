/*
 * Tells whether a truss type is metal from its "Metal Truss" Yes/No parameter; a missing parameter
 * reads as false.
 */
using Autodesk.Revit.DB.Structure;

namespace ElveVio.ElementUtils
{
    public static class TrussUtils
    {
        public const string MetalTrussParameter = "Metal Truss";

        // the truss type's Yes/No parameter "Metal Truss"
        public static bool IsMetalTrussByMetalTrussParam(TrussType trussType)
        {
            return ParameterUtilsAc.GetParameterValueAsBooleanNotNullable(trussType, MetalTrussParameter);
        }
    }
}
