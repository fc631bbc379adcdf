using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    // A parameter chosen in the settings (kept in XML): built-in by BuiltinParam, otherwise by Name; of the element or of its type.
    // mlCode marks the settings' own entries ("labelNone", ...), which name no parameter.
    public class ParameterInfoBase
    {
        public string Name { get; set; }
        public string mlCode { get; set; }
        public BuiltInParameter BuiltinParam { get; set; } = BuiltInParameter.INVALID;
        public BuiltInParameterGroup ParameterGroup { get; set; } = BuiltInParameterGroup.INVALID;
        public bool IsTypeParameter { get; set; }

        public static ParameterInfoBase CreateParameterInfoBase(Parameter p, bool isTypeParameter)
        {
            var bip = (p.Definition as InternalDefinition)?.BuiltInParameter ?? BuiltInParameter.INVALID;
            return new ParameterInfoBase
            {
                Name = p.Definition.Name,
                BuiltinParam = bip,
                ParameterGroup = p.Definition.ParameterGroup,
                IsTypeParameter = isTypeParameter
            };
        }

        // the parameters of the element (fromType: of its type) of the given kind
        public static List<ParameterInfoBase> GetAllParametersFromElement(Element element, bool fromType, ParameterType parameterType)
        {
            Element source = fromType ? element?.Document?.GetElement(element.GetTypeId()) : element;
            if (source == null) return new List<ParameterInfoBase>();
            return source.Parameters.Cast<Parameter>().Where(p => p.Definition.ParameterType == parameterType)
                .Select(p => CreateParameterInfoBase(p, fromType)).ToList();
        }

        // the element's parameter (its type's for type parameters; the other one when missing there); null if none
        public static Parameter GetParameter(Element element, ParameterInfoBase info)
        {
            if (element == null || info == null || (info.BuiltinParam == BuiltInParameter.INVALID && string.IsNullOrEmpty(info.Name)))
                return null;
            Element type = element.Document?.GetElement(element.GetTypeId());
            Element first = info.IsTypeParameter && type != null ? type : element;
            Element second = first == element ? type : element;
            return Find(first, info) ?? Find(second, info);
        }

        private static Parameter Find(Element e, ParameterInfoBase info)
        {
            if (e == null) return null;
            return info.BuiltinParam != BuiltInParameter.INVALID ? e.get_Parameter(info.BuiltinParam) : e.LookupParameter(info.Name);
        }

        public static bool AreEqual(ParameterInfoBase a, ParameterInfoBase b)
        {
            if (a == null || b == null) return a == b;
            return a.BuiltinParam == b.BuiltinParam && a.Name == b.Name && a.mlCode == b.mlCode && a.IsTypeParameter == b.IsTypeParameter;
        }
    }
}
