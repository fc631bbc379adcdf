/*
 * Reads Revit parameters by name or built-in id and turns their values into strings, doubles or
 * booleans without throwing on a missing element or parameter. The element overloads look the
 * parameter up and pass it to the Parameter overloads, which decide by StorageType. Name lookups
 * use LookupParameter, so when several parameters share a name the first one found is used.
 */
using System.Globalization;
using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    // Parameter reading; "NotNullable" = a missing parameter gives false / 0 / null instead of throwing.
    public static class ParameterUtilsAc
    {
        public static Parameter GetParameter(this Element e, string name)
        {
            return e?.LookupParameter(name);
        }

        public static Parameter GetParameter(Element e, BuiltInParameter bip)
        {
            return e?.get_Parameter(bip);
        }

        // instance parameter, else the same parameter of the element's type
        public static Parameter GetParameter_InstanceOrType(this Element e, string name)
        {
            if (e == null) return null;
            Parameter p = e.LookupParameter(name);
            // The type is consulted only when the instance lacks the name, so a parameter on the
            // instance hides the type's, even when it is empty.
            if (p == null && e.Document != null)
                p = e.Document.GetElement(e.GetTypeId())?.LookupParameter(name);
            return p;
        }

        public static string GetParameterValueString(this Element e, string name)
        {
            return GetParameter(e, name)?.GetParameterValueString(false);
        }

        public static string GetParameterValueString(this Element e, BuiltInParameter bip)
        {
            return GetParameter(e, bip)?.GetParameterValueString(false);
        }

        // asValueString: numbers / ids as Revit displays them (AsValueString), else their raw value; a missing parameter gives ""
        public static string GetParameterValueString(this Parameter p, bool asValueString)
        {
            if (p == null) return "";
            switch (p.StorageType)
            {
                case StorageType.String: return p.AsString();
                // Raw numbers use the invariant culture, e.g. 0.5 stays "0.5" rather than "0,5"
                // under a comma-decimal locale.
                case StorageType.Integer: return asValueString ? p.AsValueString() : p.AsInteger().ToString(CultureInfo.InvariantCulture);
                case StorageType.Double: return asValueString ? p.AsValueString() : p.AsDouble().ToString(CultureInfo.InvariantCulture);
                // A raw element id gives its integer value, so an invalid id gives "-1".
                case StorageType.ElementId: return asValueString ? p.AsValueString() : p.AsElementId()?.IntegerValue.ToString(CultureInfo.InvariantCulture);
                // Any other storage type falls back to the displayed text.
                default: return p.AsValueString();
            }
        }

        public static double GetParameterValueAsDoubleNotNullable(Parameter p)
        {
            if (p == null) return 0;
            // Integer parameters, including Yes/No, are widened to double, while strings and ids
            // give 0; e.g. a Yes/No parameter set to Yes gives 1.0.
            return p.StorageType == StorageType.Integer ? p.AsInteger() : p.StorageType == StorageType.Double ? p.AsDouble() : 0;
        }

        public static double GetParameterValueAsDoubleNotNullable(Element e, BuiltInParameter bip)
        {
            return GetParameterValueAsDoubleNotNullable(GetParameter(e, bip));
        }

        public static double GetParameterValueAsDoubleNotNullable(this Element e, string name)
        {
            return GetParameterValueAsDoubleNotNullable(GetParameter(e, name));
        }

        // Yes/No parameters are integers 0/1
        public static bool GetParameterValueAsBooleanNotNullable(Parameter p)
        {
            // Any nonzero integer counts as true, and a Double or String parameter is false
            // whatever its value.
            return p != null && p.StorageType == StorageType.Integer && p.AsInteger() != 0;
        }

        public static bool GetParameterValueAsBooleanNotNullable(this Element e, string name)
        {
            return GetParameterValueAsBooleanNotNullable(GetParameter(e, name));
        }

        public static bool GetParameterValueAsBooleanNotNullable(Element e, BuiltInParameter bip)
        {
            return GetParameterValueAsBooleanNotNullable(GetParameter(e, bip));
        }

        public static bool GetParameterValueAsBooleanNotNullableInstanceOrType(Element e, string name)
        {
            // Combines the instance-then-type lookup with the 0/1 rule, e.g. a Yes/No parameter
            // found only on the type and set to Yes gives true.
            return GetParameterValueAsBooleanNotNullable(GetParameter_InstanceOrType(e, name));
        }
    }
}
