/*
 * Holds every smart-assembly dimensioning option in one object that the XML helpers read and
 * write. Load deserializes the file from the add-in folder and falls back to a default instance
 * when that yields null; Save writes back to the same path. Tab providers get this object in
 * RefreshTabImages and take the part they edit as Data. Every nested settings object is created by
 * its initializer, so a new instance has no null parts.
 */
using System.IO;
using System.Xml.Serialization;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using ElveVio.Revit.WPFStyles.Base;
using ElveVio.Utilities.XmlExtentions;
using Prism.Events;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Settings of smart assemblies (assembly views and their dimensioning), saved in SmartAssembliesSettings.xml next to ElveVio.dll.
	public class SmartAssembliesSettingsVM : BindableBase
	{
		public const string FileName = "SmartAssembliesSettings.xml";

		private DimensionPositioningRules _positioningRule;
		private bool _joinNonStandartCuts, _hideOldUiOptions;

		/// <summary>
		/// Kept out of the file: this is a runtime service, and XmlSerializer cannot write an
		/// interface-typed member.
		/// </summary>
		[XmlIgnore]
		public IEventAggregator _eventAggregator;

		public DimensionPositioningRules PositioningRule { get { return _positioningRule; } set { SetProperty(ref _positioningRule, value); } }
		public bool JoinNonStandartCuts { get { return _joinNonStandartCuts; } set { SetProperty(ref _joinNonStandartCuts, value); } }
		// hides the hosted details and rebar settings
		public bool HideOldUiOptions { get { return _hideOldUiOptions; } set { SetProperty(ref _hideOldUiOptions, value); } }

		public ViewSidesPriorities MainElementPriorities { get; set; } = new ViewSidesPriorities();
		public DimensioningVisibility VisibilityMainElement { get; set; } = new DimensioningVisibility();
		public DimensioningVisibility VisibilitySteelDetails { get; set; } = new DimensioningVisibility();
		public DimensioningVisibility VisibilityConcreteDetails { get; set; } = new DimensioningVisibility();
		public DimensioningOption MainElementSplitOnEquality { get; set; } = new DimensioningOption();
		public DimensioningOption HostedSteelSplitOnEquality { get; set; } = new DimensioningOption();
		public DimensioningOption HostedConcreteSplitOnEquality { get; set; } = new DimensioningOption();
		public DimensioningOption RebarsSplitOnEquality { get; set; } = new DimensioningOption();
		public RebarDimensioningSettings RebarSettings { get; set; } = new RebarDimensioningSettings();
		/// <summary>
		/// Public property names become XML element names, so renaming one leaves that part at its
		/// default when an older file loads.
		/// </summary>
		public DimensionPriorities DimesnionPrioritys { get; set; } = new DimensionPriorities();

		public static string GetPath()
		{
			return Path.Combine(GLOBAL_PARAMETERS.AddInFolder, FileName);
		}

		// the saved settings (new ones when there is no file)
		public static SmartAssembliesSettingsVM Load()
		{
			return GetPath().DeserializeXmlFile<SmartAssembliesSettingsVM>() ?? new SmartAssembliesSettingsVM();
		}

		public void Save()
		{
			this.SerializeXmlFile(GetPath());
		}
	}
}
