/*
 * Groups every setting of a single-layer part split configuration. Each group starts as a new
 * instance, so a file that lacks a group still yields a usable default. It is saved through
 * SplitConfigurationVMBase into the parts folder. Captions and images are set only by
 * InitDisplayAttributes and have to be set again after loading.
 */
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// How a single layer of a panel is split into parts: sizes, layout, split strategy, marks, openings, connections, CNC nailing.
	public class PartConfigurationVM : SplitConfigurationVMBase<PartConfigurationVM>
	{
		/// <summary>
		/// Unlike SheathingConfigurationVM, layout, marks and opening offsets here are single
		/// groups, not inner/outer pairs.
		/// </summary>
		public SheatingDimensions SheatingDimensionSettings { get; set; } = new SheatingDimensions();
		public SheatingLayout SheatingLayoutSettings { get; set; } = new SheatingLayout();
		/// <summary>
		/// SplitSettings.SplitS stays null until the repository's
		/// FilllConfigurationsDataAfterReadFromDisk gives it a SplitSettings.
		/// </summary>
		public PartSplitSettings SplitSettings { get; set; } = new PartSplitSettings();
		public SheatingMark SheatingMarkSettings { get; set; } = new SheatingMark();
		public AdditionalOpeningOffset AdditionalOpeningOffsets { get; set; } = new AdditionalOpeningOffset();
		/// <summary>
		/// L and V corners share one type; each has only an outer-corner and an inner-corner entry.
		/// </summary>
		public PartCornerConnectionSettings LConnectionSettings { get; set; } = new PartCornerConnectionSettings();
		public PartCornerConnectionSettings VConnectionSettings { get; set; } = new PartCornerConnectionSettings();
		/// <summary>
		/// A T connection is a single PartConnectionSettings here, not a TConnectionSet as for
		/// sheathing.
		/// </summary>
		public PartConnectionSettings TConnectionSettings { get; set; } = new PartConnectionSettings();
		public FreeEndConnectionSettings FreeEndConnectionSettings { get; set; } = new FreeEndConnectionSettings();
		public SheatingNailingConfig CncNailingSettings { get; set; } = new SheatingNailingConfig();

		// captions and hover images of the settings groups
		public void InitDisplayAttributes()
		{
			SheatingDimensionSettings.InitDisplayAttributes(true);
			LConnectionSettings.InitDisplayAttributes();
			VConnectionSettings.InitDisplayAttributes();
			FreeEndConnectionSettings.InitDisplayAttributes();
			// The T connection gets image "1", the same as the outer corner.
			CornerConnectionSettings.Init(TConnectionSettings, "globalCaptionTConnection", "1");
		}

		protected override string GetFolder()
		{
			// This must stay the same folder that PartOrSheathingConfigurationVmRepository.GetPath
			// returns for non-sheathing T, so Persist writes where the repository reads.
			return GLOBAL_PARAMETERS.GetSplitPartsConfigPath();
		}
	}
}
