/*
 * Offers, per marking UI group, the parameters that names can be built from. It collects every
 * non-type element of the host categories and of structural framing in the document. Framing is
 * split by IsDetail into members and details, and each group's parameters are reduced to one entry
 * per Guid.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.BimCore.Models.Parameters;
using ElveVio.ElementExtentions;
using ElveVio.Utilities;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// The parameters names can be built from, per group: frame hosts (walls, floors, roofs, trusses), framing members, wooden details.
	public class MarkingConfigNamingPartsFiller
	{
		private readonly DocumentContainer _docH;

		public MarkingConfigNamingPartsFiller(DocumentContainer docH)
		{
			_docH = docH;
		}

		public Dictionary<MarkingUiCategory, List<ParamInfo>> CollectNamingPartsByCategories()
		{
			// Walls, floors, roofs and trusses are merged into one host group.
			var hosts = new[] { BuiltInCategory.OST_Walls, BuiltInCategory.OST_Floors, BuiltInCategory.OST_Roofs, BuiltInCategory.OST_StructuralTruss }
				.SelectMany(Instances).ToList();
			// The framing collection is materialized once so that both IsDetail filters reuse it
			// instead of querying again.
			var framing = Instances(BuiltInCategory.OST_StructuralFraming).ToList();
			return new Dictionary<MarkingUiCategory, List<ParamInfo>>
			{
				{ MarkingUiCategory.HostFrame, Collect(hosts) },
				{ MarkingUiCategory.StructuralFraming, Collect(framing.Where(e => !e.IsDetail())) },
				{ MarkingUiCategory.StructuralFramingDetails, Collect(framing.Where(e => e.IsDetail())) },
			};
		}

		private IEnumerable<Element> Instances(BuiltInCategory category)
		{
			return new FilteredElementCollector(_docH.Doc).WhereElementIsNotElementType().OfCategory(category);
		}

		// the distinct instance and type parameters of the elements, by name
		private static List<ParamInfo> Collect(IEnumerable<Element> elements)
		{
			// The first parameter seen per Guid is kept. Two parameters with the same name but
			// different Guids both stay, next to each other after sorting.
			return elements.SelectMany(ParamInfo.CollectFromElement).GroupBy(p => p.Guid).Select(g => g.First()).OrderBy(p => p.Name).ToList();
		}
	}
}
