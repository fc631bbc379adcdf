/*
 * Offers one parameter-based ordering for each distinct parameter name found on the instances of a
 * category. The UI category selects the Revit category, the collector gathers its elements'
 * parameters, and each name group yields an OrderByParameterInfo built from its first parameter.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Common.Ordering.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.ElementUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace ElveVio.CncWood.BuisnessLogic.Providers
{
    /// <summary>The members orderings to choose from: one per instance parameter of the category's elements.</summary>
    public class OrderByParameterInfosProvider
    {
        private readonly DocumentContainer _docH;
        private readonly MarkingUiCategory _category;

        public OrderByParameterInfosProvider(DocumentContainer docH, MarkingUiCategory category)
        {
            _docH = docH;
            _category = category;
        }

        public List<IOrderBy<List<Element>>> Provide()
        {
            // HostFrame maps to walls, Parts to parts, StructuralFramingDetails to structural
            // connections, and anything else to structural framing.
            var bic = _category == MarkingUiCategory.HostFrame ? BuiltInCategory.OST_Walls
                : _category == MarkingUiCategory.Parts ? BuiltInCategory.OST_Parts
                : _category == MarkingUiCategory.StructuralFramingDetails ? BuiltInCategory.OST_StructConnections : BuiltInCategory.OST_StructuralFraming;
            // Grouping by definition name drops duplicates across elements, and the orderings keep
            // the order in which each name first appears.
            return new FilteredElementCollector(_docH.Doc).OfCategory(bic).WhereElementIsNotElementType()
                .SelectMany(e => e.Parameters.Cast<Parameter>()).GroupBy(p => p.Definition.Name)
                .Select(g => (IOrderBy<List<Element>>)new OrderByParameterInfo(ParameterInfoBase.CreateParameterInfoBase(g.First(), false))).ToList();
        }
    }
}
