using System;
using Autodesk.Revit.DB;
using ElveVio.BimCore.Models.Parameters;
using ElveVio.Common.Filtering.Interfaces;

namespace ElveVio.BimCore.Filtering
{
    // An element belongs when the parameter's value, as text, equals the given value (trimmed, ignoring case).
    public class FilterByParamInfo : IFilterBy<Element, Parameter, object>
    {
        public FilterByParamInfo(ParamInfo p)
        {
            P = p;
        }

        public ParamInfo P { get; }

        public bool Belongs(Element item, object value)
        {
            return string.Equals((P.GetValueString(item) ?? "").Trim(), (value?.ToString() ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString() => P.ToString();
    }
}
