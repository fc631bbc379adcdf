/*
 * Each tab fixes its tag, title and side picture in the constructor; a subclass's RefreshTabImages
 * picks Data and builds the main picture name with the OnOff, Flags or Rule helpers.
 */
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// A tab of the smart-assemblies window: side picture fixed, the main picture follows the settings it edits (Data).
	public abstract class SmartAssembliesTabProviderBase : TreeViewTabProviderBase
	{
		/// <summary>
		/// WPF pack URI into this assembly's resources; side pictures sit under TabSide and main
		/// ones under Tabs.
		/// </summary>
		private const string ImagesPath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\";

		protected SmartAssembliesTabProviderBase(string tag, string displayName, string sideImage)
		{
			TAG = tag;
			DisplayName = displayName;
			TabOutterImage = ImagesPath + "TabSide\\" + sideImage + ".png";
		}

		public abstract void RefreshTabImages(SmartAssembliesSettingsVM settings);

		protected void SetImage(string image)
		{
			TabInnerImage = ImagesPath + "Tabs\\" + image + ".png";
		}

		protected static string OnOff(DimensioningOption option)
		{
			return option.IsEnabled ? "On" : "Off";
		}

		protected static string Flags(DimensioningVisibility v)
		{
			// The letters always come in the fixed order T, O, H, C.
			return (v.TotalDimension ? "T" : "") + (v.Openings ? "O" : "") + (v.Holes ? "H" : "") + (v.StandartCuts ? "C" : "");
		}

		protected static string Rule(SmartAssembliesSettingsVM settings)
		{
			// Any rule other than TopOrLeft gives NS.
			return settings.PositioningRule == DimensioningConfig.DimensionPositioningRules.TopOrLeft ? "TL" : "NS";
		}
	}
}
