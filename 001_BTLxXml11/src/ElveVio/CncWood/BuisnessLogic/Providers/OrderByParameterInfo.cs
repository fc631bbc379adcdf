/*
 * Sorts elements by one parameter: first numerically where the value reads as a number, then by
 * the displayed value string. The parameter's name serves as the ordering's Guid.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Common.Ordering.Interfaces;
using ElveVio.ElementUtils;

namespace ElveVio.CncWood.BuisnessLogic.Providers
{
    /// <summary>Orders members by the value of one parameter (numbers by value, texts alphabetically); Guid = the parameter name.</summary>
    public class OrderByParameterInfo : IOrderBy<List<Element>>
    {
        private readonly ParameterInfoBase _info;
        public OrderByParameterInfo(ParameterInfoBase info) { _info = info; }

        public string Guid => _info.Name;

        /// <summary>
        /// Elements without a numeric value get double.MaxValue, so they sort after all numbered
        /// ones; among themselves they are ordered by value string, which is empty when the
        /// parameter is missing.
        /// </summary>
        public List<Element> Order(List<Element> items) => items.OrderBy(e => Value(e, out double d) ? d : double.MaxValue)
            .ThenBy(e => ParameterInfoBase.GetParameter(e, _info)?.AsValueString() ?? "").ToList();

        private bool Value(Element e, out double d)
        {
            var p = ParameterInfoBase.GetParameter(e, _info);
            d = 0;
            if (p == null) return false;
            if (p.StorageType == StorageType.Double) { d = p.AsDouble(); return true; }
            if (p.StorageType == StorageType.Integer) { d = p.AsInteger(); return true; }
            return double.TryParse(p.AsString(), out d);
        }
    }
}
