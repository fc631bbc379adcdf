/*
 * Holds the two-layer counterpart of PartConfigurationVM. Layout, marks and opening offsets are
 * kept once per layer through SheathingLayersSettings. Corners use CornerConnectionSettings, which
 * has one entry per corner side and sheathing side.
 */
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// How a wall's inner and outer sheathing is split into sheets: sizes, layout, marks, openings, connections, CNC nailing.
	public class SheathingConfigurationVM : SplitConfigurationVMBase<SheathingConfigurationVM>
	{
		/// <summary>
		/// SplitSinglePartCommand takes Vertical.Width of the default (else first) sheathing
		/// configuration as its sheet width.
		/// </summary>
		public SheatingDimensions SheatingDimensionSettings { get; set; } = new SheatingDimensions();
		/// <summary>
		/// The repository's FillNeededData fills the division profiles of both InnerSheathing and
		/// OuterSheathing.
		/// </summary>
		public SheathingLayersSettings<SheatingLayout> SheatingLayoutSettings { get; set; } = new SheathingLayersSettings<SheatingLayout>();
		public SheathingLayersSettings<SheatingMark> SheatingMarkSettings { get; set; } = new SheathingLayersSettings<SheatingMark>();
		public SheathingLayersSettings<AdditionalOpeningOffset> AdditionalOpeningOffsets { get; set; } = new SheathingLayersSettings<AdditionalOpeningOffset>();
		/// <summary>
		/// CornerConnectionSettings.InitDisplayAttributes(bool) picks the "V" or "L" image prefix,
		/// so this group and VConnectionSettings are told apart only by that argument.
		/// </summary>
		public CornerConnectionSettings LConnectionSettings { get; set; } = new CornerConnectionSettings();
		public CornerConnectionSettings VConnectionSettings { get; set; } = new CornerConnectionSettings();
		public TConnectionSet TConnectionSettings { get; set; } = new TConnectionSet();
		public FreeEndConnectionSettings FreeEndConnectionSettings { get; set; } = new FreeEndConnectionSettings();
		public SheatingNailingConfig CncNailingSettings { get; set; } = new SheatingNailingConfig();

		protected override string GetFolder()
		{
			// This must match PartOrSheathingConfigurationVmRepository.GetPath for
			// SheathingConfigurationVM.
			return GLOBAL_PARAMETERS.GetSplitSheathingPartsConfigPath();
		}
	}
}
