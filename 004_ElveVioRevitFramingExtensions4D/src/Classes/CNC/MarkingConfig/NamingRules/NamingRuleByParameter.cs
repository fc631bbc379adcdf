/*
 * Builds an element name from ordered parameter parts and links those parts to a two-list picker:
 * InitNamigRulesViewModel fills it, ApplyViewModel writes the picked order back into
 * PartsWithParam, and GenerateName reads that list.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.BimCore.Models.NamingPartInfo;
using ElveVio.BimCore.Models.Parameters;
using ElveVio.Common.Model;
using ElveVio.CommonControls.UI.ItemsSelection;
using ElveVio.ElementExtentions;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules
{
	// A name built from parameter values: Prefix + value + Suffix of each part, in order.
	public class NamingRuleByParameter
	{
		public List<NamingPartParamInfo> PartsWithParam { get; set; } = new List<NamingPartParamInfo>();

		public string GenerateName(Element e, DocumentContainer docH)
		{
			return string.Concat(PartsWithParam.Select(part =>
			{
				string value = GetValueByNamingPart(e, part, docH);
				// A part whose value is null, empty or whitespace adds nothing, not even its
				// Prefix or Suffix; e.g. parts "A-" + "12" and "/" + "" give "A-12".
				return string.IsNullOrWhiteSpace(value) ? "" : part.Prefix + value + part.Suffix;
			}));
		}

		public string GetValueByNamingPart(Element e, NamingPartParamInfo part, DocumentContainer docH)
		{
			// Null for a null element, a null part or a part with no parameter; docH is not used
			// here.
			return e == null ? null : part?.P?.GetValueString(e);
		}

		// the two-list picker: the rule's parts selected, the other available parameters offered
		public static ListViewItemSelectionViewModel<NamingPartParamInfo> InitNamigRulesViewModel(NamingRuleByParameter rule, List<ParamInfo> availableParams)
		{
			var parts = rule?.PartsWithParam ?? new List<NamingPartParamInfo>();
			// Parameters already held by a part, matched by Guid, are left out of the available
			// list, so none is offered twice.
			var available = (availableParams ?? new List<ParamInfo>())
				.Where(p => !parts.Any(x => x.P?.Guid == p.Guid))
				.Select(p => ToDisplay(new NamingPartParamInfo { P = p }));
			return new ListViewItemSelectionViewModel<NamingPartParamInfo>(available, parts.Select(ToDisplay));
		}

		// takes the parts chosen in the picker
		public void ApplyViewModel(ListViewItemSelectionViewModel<NamingPartParamInfo> vm)
		{
			if (vm != null)
				PartsWithParam = vm.SelectedItems.Select(x => x.Value).ToList();
		}

		private static DisplayModel<NamingPartParamInfo> ToDisplay(NamingPartParamInfo part)
		{
			return new DisplayModel<NamingPartParamInfo> { Id = part.P?.Guid, Name = part.P?.Name ?? "", Value = part };
		}
	}
}
