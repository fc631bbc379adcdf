using System.Xml.Serialization;
using Autodesk.Revit.DB;
using ElveVio.BimCore.Models.NamingPartInfo;
using ElveVio.CommonControls.UI.ItemsSelection;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// Marking rules of one member group (plates, studs, CLT panels, wooden details): what is marked, where, and the names printed.
	// The *NamingRule parts are edited through the *NamingRuleVM pickers of the tree window (not saved).
	public class CNCMarkingRule
	{
		public CommonNamingRule CommonNamingRule { get; set; } = new CommonNamingRule();
		public TextNamingRule MarkNamingRule { get; set; } = new TextNamingRule();
		public TextNamingRule PositionNamingRule { get; set; } = new TextNamingRule();

		public NamingRuleByParameter MarkLabelNamingRule { get; set; }
		public NamingRuleByParameter MaterialNamingRule { get; set; }
		public NamingRuleByParameter MemberTypeNamingRule { get; set; }
		public NamingRuleByParameter MemberTypeIdNamingRule { get; set; }
		public NamingRuleByParameter MemberMaterialSpeciesNamingRule { get; set; }

		[XmlIgnore] public ListViewItemSelectionViewModel<NamingPartParamInfo> MarkLabelNamingRuleVM { get; set; }
		[XmlIgnore] public ListViewItemSelectionViewModel<NamingPartParamInfo> MaterialNamingRuleVM { get; set; }
		[XmlIgnore] public ListViewItemSelectionViewModel<NamingPartParamInfo> MemberTypeNamingRuleVM { get; set; }
		[XmlIgnore] public ListViewItemSelectionViewModel<NamingPartParamInfo> MemberTypeIdNamingRuleVM { get; set; }
		[XmlIgnore] public ListViewItemSelectionViewModel<NamingPartParamInfo> MemberMaterialSpeciesNamingRuleVM { get; set; }

		// the member's mark: by the mark label rule, else its FM SortMark, else its id
		public string GenerateMarkName(Element e)
		{
			return GenerateMarkLabelName(e, e?.Id.IntegerValue.ToString(), null);
		}

		// the name printed at a member's position: its CNC part number, else its id
		public string GeneratePositionName(Element e)
		{
			return e == null ? "" : CNCElementCollection.GetCNCPartNumberOrId(e);
		}

		public string GenerateMarkLabelName(Element e, string defaultName, DocumentContainer docH)
		{
			return ByRule(MarkLabelNamingRule, e, docH) ?? ByValue(e?.GetFM_SortMark()) ?? defaultName;
		}

		public string GenerateMaterialName(Element e, string defaultName, DocumentContainer docH) => ByRule(MaterialNamingRule, e, docH) ?? defaultName;
		public string GenerateMemberTypeName(Element e, string defaultName, DocumentContainer docH) => ByRule(MemberTypeNamingRule, e, docH) ?? defaultName;
		public string GenerateMemberTypeIdName(Element e, string defaultName, DocumentContainer docH) => ByRule(MemberTypeIdNamingRule, e, docH) ?? defaultName;
		public string GenerateSpeciesName(Element e, string defaultName, DocumentContainer docH) => ByRule(MemberMaterialSpeciesNamingRule, e, docH) ?? defaultName;

		// takes the parts chosen in the pickers
		public void ApplyViewModels()
		{
			MarkLabelNamingRule?.ApplyViewModel(MarkLabelNamingRuleVM);
			MaterialNamingRule?.ApplyViewModel(MaterialNamingRuleVM);
			MemberTypeNamingRule?.ApplyViewModel(MemberTypeNamingRuleVM);
			MemberTypeIdNamingRule?.ApplyViewModel(MemberTypeIdNamingRuleVM);
			MemberMaterialSpeciesNamingRule?.ApplyViewModel(MemberMaterialSpeciesNamingRuleVM);
		}

		// the rule's name, null when there is no rule or the name is empty
		internal static string ByRule(NamingRuleByParameter rule, Element e, DocumentContainer docH)
		{
			return e == null ? null : ByValue(rule?.GenerateName(e, docH));
		}

		private static string ByValue(string value) => string.IsNullOrWhiteSpace(value) ? null : value;
	}
}
