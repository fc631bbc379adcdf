/*
 * Holds the options that decide which parts of a marking configuration UI are shown.
 * MarkingConfigUISettings carries flags for the whole dialog, tab captions and an optional
 * view-model delegate. It also keeps a per-category dictionary of MarkingTabUISettings, each
 * holding WPF Visibility values for the controls of one tab.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	public class MarkingConfigUISettings
	{
		/// <summary>
		/// The first seven flags default to true; the other bool flags default to false, and the
		/// caption strings are null until set.
		/// </summary>
		public bool AddCommonSettingsTab { get; set; } = true;
		public bool AddDetailsNode { get; set; } = true;
		public bool AddFiltersNode { get; set; } = true;
		public bool AddPlatesMarkingNode { get; set; } = true;
		public bool AddStudsMarkingNode { get; set; } = true;
		public bool AddCltPanelsMarkingNode { get; set; } = true;
		public bool AddModuleMarkingNode { get; set; } = true;
		public bool UseNamingRuleByParameterForMark { get; set; }
		public bool AddFrameNamingNode { get; set; }
		public bool AddBundleNamingTab { get; set; }
		public bool AddComponentPanelNamingTab { get; set; }
		public string ComponentPanelNamingTabCaption { get; set; }
		public bool AddPartFiltersTab { get; set; }
		public string PlatesMarkTabCaption { get; set; }
		public string StudsMarkTabCaption { get; set; }
		public bool AddMaterialTab { get; set; }
		public bool AddMemberTypeNameTab { get; set; }
		public bool AddMemberTypeIdNameTab { get; set; }
		public bool AddMaterialSpeciesNameTab { get; set; }
		/// <summary>
		/// Maps one view model to another. It is null unless assigned, and invoking it while null
		/// throws a NullReferenceException.
		/// </summary>
		public Func<MarkingConfigVM, MarkingConfigVM> ManageConfigBySaw { get; set; }

		/// <summary>
		/// This is a public field, not a property, and it starts as an empty dictionary. Indexing a
		/// category that has no entry throws KeyNotFoundException, so a lookup needs TryGetValue or
		/// ContainsKey.
		/// </summary>
		public Dictionary<MarkingUiCategory, MarkingTabUISettings> TabsUiSettings = new Dictionary<MarkingUiCategory, MarkingTabUISettings>();
	}

	public class MarkingTabUISettings
	{
		/// <summary>
		/// Properties with no initializer take the enum default, Visibility.Visible (value 0), so
		/// those controls show unless set otherwise.
		/// </summary>
		public Visibility EnablePrintElementPositionMarkingVisible { get; set; }
		public Visibility PrintElementPositionMarkingVisible { get; set; }
		public Visibility MarkingTextSettingsVisible { get; set; }
		public Visibility MarkingTextSizeVisible { get; set; }
		public Visibility MarkingTextPositionVisible { get; set; }
		public Visibility PositionElementMarkingTextSettingsVisible { get; set; }
		public Visibility PositionElementMarkingTextSizeVisible { get; set; }
		public Visibility PrintElementPositionSideLayoutMarkingVisible { get; set; }
		public Visibility PrintElementPositionGroupVisible { get; set; }
		public Visibility PrintElementPositionVisible { get; set; }
		public Visibility IncludeRotatedPrintElementPositionVisible { get; set; }
		public Visibility IncludeWithCutEndsPrintElementPositionVisible { get; set; }
		/// <summary>
		/// Collapsed takes the control out of layout entirely, while Hidden would keep its space.
		/// </summary>
		public Visibility PrintDetailPositionLinesVisible { get; set; } = Visibility.Collapsed;
		public Visibility MarkingTextYesNoBtlVisible { get; set; }
		public Visibility MarkingTextVerticalBtlVisible { get; set; }
		public Visibility MarkingTextHorizontalBtlVisible { get; set; }
		public Visibility MoveOverlappingPositionMarksVisible { get; set; } = Visibility.Collapsed;
		public Visibility ProjectLeftElementPositionSideLayoutMarkingVisible { get; set; } = Visibility.Collapsed;
		public Visibility ProjectRightElementPositionSideLayoutMarkingVisible { get; set; } = Visibility.Collapsed;

		public Visibility ElementMarkingHeightOfTextVisible { get; set; }
		public Visibility PositionElementMarkingHeightOfTextVisible { get; set; }
		public Visibility ElementMarkingTextCrossMeasOffsetVisible { get; set; }

		/// <summary>
		/// Like the other initialized members, this starts Collapsed rather than Visible.
		/// </summary>
		public Visibility ElementAnnotationTabVisible { get; set; } = Visibility.Collapsed;
	}
}
