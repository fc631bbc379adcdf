using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
	// The split configuration a layer carries with it: the sheathing one or the paneling (parts) one.
	public class PartOrSheathingConfiguration
	{
		public SheathingConfigurationVM SheathingConfiguration { get; set; }
		public PartConfigurationVM PanelingConfiguration { get; set; }
	}
}
