/*
 * Holds three naming rules for the frame, mark and component names of a host. Only the rules are
 * saved to XML; the picker view models are UI-only. ApplyViewModels copies the pickers' choices
 * into whichever rules exist. The frame and component generators fall back to defaultName when the
 * rule is null, when the host is null, or when the rule gives a blank or whitespace name. No
 * generator for the mark name is shown.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using ElveVio.BimCore.Models.NamingPartInfo;
using ElveVio.BimCore.Models.Parameters;
using ElveVio.CommonControls.UI.ItemsSelection;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// Names of the frame (job), its bundle (mark) and its component / panel, built from the host's parameters.
	public class CNCMarkingRuleByParameters
	{
		public NamingRuleByParameter FrameNamingRule { get; set; }
		public NamingRuleByParameter MarkNamingRule { get; set; }
		public NamingRuleByParameter ComponentNamingRule { get; set; }

		[XmlIgnore] public ListViewItemSelectionViewModel<NamingPartParamInfo> FrameNamingRuleVM { get; set; }
		[XmlIgnore] public ListViewItemSelectionViewModel<NamingPartParamInfo> MarkNamingRuleVM { get; set; }
		[XmlIgnore] public ListViewItemSelectionViewModel<NamingPartParamInfo> ComponentNamingRuleVM { get; set; }

		// every name from the host's Mark
		public static CNCMarkingRuleByParameters CreateDefaultFrameNamigConfiguration()
		{
			// ByMark runs once per rule, so the three rules are separate objects and editing one
			// leaves the others unchanged.
			return new CNCMarkingRuleByParameters { FrameNamingRule = ByMark(), MarkNamingRule = ByMark(), ComponentNamingRule = ByMark() };
		}

		/// <summary>
		/// For example, a rule that yields "  " returns defaultName.
		/// </summary>
		public string GenerateFrameName(Element host, string defaultName, DocumentContainer docH) => CNCMarkingRule.ByRule(FrameNamingRule, host, docH) ?? defaultName;
		public string GenerateComponentName(Element host, string defaultName, DocumentContainer docH) => CNCMarkingRule.ByRule(ComponentNamingRule, host, docH) ?? defaultName;

		public void ApplyViewModels()
		{
			// A rule that is null stays null; its picker's choices are then not applied.
			FrameNamingRule?.ApplyViewModel(FrameNamingRuleVM);
			MarkNamingRule?.ApplyViewModel(MarkNamingRuleVM);
			ComponentNamingRule?.ApplyViewModel(ComponentNamingRuleVM);
		}

		private static NamingRuleByParameter ByMark()
		{
			// Describes the built-in Mark parameter as a string-valued parameter; the resulting
			// rule has that one parameter as its only naming part.
			var mark = new ParamInfo { Guid = "ALL_MODEL_MARK-Instance--1--1001203", Name = "Mark", ParamStorageType = StorageType.String, BuiltInParameter = BuiltInParameter.ALL_MODEL_MARK };
			return new NamingRuleByParameter { PartsWithParam = new List<NamingPartParamInfo> { new NamingPartParamInfo { P = mark } } };
		}
	}
}
