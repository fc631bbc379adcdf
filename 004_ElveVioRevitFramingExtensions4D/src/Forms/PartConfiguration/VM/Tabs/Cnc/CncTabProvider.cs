/*
 * Defines the descriptors for the tabs of the CNC configuration screens, each giving a TAG, a
 * shown caption and an image source. Nearly every class derives from MouseMoveChangeImageTabBase,
 * and its constructor follows one order: set TAG and DisplayName, then BaseImagePath and
 * BaseImageName, and call SetDefaultImages last so it runs once both image fields are set.
 * Captions come either from the caller or from FramingLocalizationUtils.GetString with an English
 * fallback. SidingNailingConfigTab instead derives from TreeViewTabProviderWithAddRemove and gives
 * a full image path. Every RefreshTabImages method has an empty body, so images do not change with
 * the settings object passed in.
 */
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Revit.WPFStyles.EventsHandlers.WeakAction;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
	/// <summary>
	/// Both TAG and caption come from the caller, so one class can serve several marking tabs; its
	/// image is the "MembraneNailing_Tab" base.
	/// </summary>
	public class CltPanelsMarkingConfigTabProvider : MouseMoveChangeImageTabBase
	{
		public CltPanelsMarkingConfigTabProvider(string tagName, string displayName)
		{
			TAG = tagName;
			DisplayName = displayName;
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "MembraneNailing_Tab";

			// Called after BaseImagePath and BaseImageName are set, as in every sibling class
			// below.
			SetDefaultImages();
		}

		/// <summary>
		/// Empty body; the MarkingConfigVM argument is not read.
		/// </summary>
		public void RefreshTabImages(MarkingConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Uses the "CNC_Mark_Tab" base image, shared with the module, plates and element
	/// identification tabs.
	/// </summary>
	public class FrameMarkingConfigTabProvider : MouseMoveChangeImageTabBase
	{
		public FrameMarkingConfigTabProvider(string tagName, string displayName)
		{
			TAG = tagName;
			DisplayName = displayName;
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Mark_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(MarkingConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Fixed TAG, with a caption localized by key and an English fallback.
	/// </summary>
	public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
	{
		public MembraneNailingConfigTab()
		{
			TAG = "MembraneNailingConfigTab";
			// The second argument is the text shown when the localization key has no entry.
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "MembraneNailing_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Matches FrameMarkingConfigTabProvider except for the class name, taking TAG and caption from
	/// the caller.
	/// </summary>
	public class ModuleMarkingConfigTabProvider : MouseMoveChangeImageTabBase
	{
		public ModuleMarkingConfigTabProvider(string tagName, string displayName)
		{
			TAG = tagName;
			DisplayName = displayName;
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Mark_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(MarkingConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Fixed TAG "NailersMarkingConfigTab"; its localized caption falls back to "Position Marking".
	/// </summary>
	public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
	{
		public NailersMarkingConfigTabProvider()
		{
			TAG = "NailersMarkingConfigTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "NailersMarking_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Sets BaseImagePath before DisplayName; the order does not matter as long as both image
	/// fields are set before SetDefaultImages.
	/// </summary>
	public class PadsNailingConfigTab : MouseMoveChangeImageTabBase
	{
		public PadsNailingConfigTab()
		{
			TAG = "PadsNailingConfigTab";
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionPadsConfigTab", "Pads");
			BaseImageName = "PadsNailing_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Caller-supplied TAG and caption with the "CNC_Mark_Tab" base image.
	/// </summary>
	public class PlatesMarkingConfigTabProvider : MouseMoveChangeImageTabBase
	{
		public PlatesMarkingConfigTabProvider(string tagName, string displayName)
		{
			TAG = tagName;
			DisplayName = displayName;
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Mark_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(MarkingConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Fixed TAG and the "RotatedPlatesNailing_Tab" base image.
	/// </summary>
	public class RotatedPlatesNailingConfigTab : MouseMoveChangeImageTabBase
	{
		public RotatedPlatesNailingConfigTab()
		{
			TAG = "RotatedPlatesNailingConfigTab";
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionRotatedPlatesConfigTab", "Rotated Plates");
			BaseImageName = "RotatedPlatesNailing_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Fixed TAG and the "SheathingTrimming_Tab" base image.
	/// </summary>
	public class SheetingTrimmingConfigTab : MouseMoveChangeImageTabBase
	{
		public SheetingTrimmingConfigTab()
		{
			TAG = "SheetingTrimmingConfigTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheetingTrimming", "Sheathing Trimming");
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "SheathingTrimming_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Unlike its neighbours, RefreshTabImages here takes a SheathingConfigurationVM.
	/// </summary>
	public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
	{
		public ElementIdNameConfigTab()
		{
			TAG = "ElementIdNameConfigTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Mark_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}

	/// <summary>
	/// Uses the same TAG, caption key and image as ElementIdNameConfigTab; the two classes differ
	/// only in the parameter type of RefreshTabImages.
	/// </summary>
	public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
	{
		public ElementNamingConfigTab()
		{
			TAG = "ElementIdNameConfigTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Mark_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}

	/// <summary>
	/// The only class here based on TreeViewTabProviderWithAddRemove; it does not call
	/// SetDefaultImages.
	/// </summary>
	public class SidingNailingConfigTab : TreeViewTabProviderWithAddRemove
	{
		/// <summary>
		/// The add and remove callbacks are passed straight to the base constructor as WeakAction
		/// wrappers.
		/// </summary>
		public SidingNailingConfigTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
			WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
		{
			TAG = "SidingNailingConfigTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionSidingNailingConfig", "Siding Nailing");
			// TabInnerImage takes a complete pack URI to one PNG rather than a base path plus base
			// name.
			TabInnerImage =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Fixed TAG and the "SidingTrimming_Tab" base image.
	/// </summary>
	public class SidingTrimmingConfigTab : MouseMoveChangeImageTabBase
	{
		public SidingTrimmingConfigTab()
		{
			TAG = "SidingTrimmingConfigTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionSidingTrimming", "Siding Trimming");
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "SidingTrimming_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}

	/// <summary>
	/// The only class here without a RefreshTabImages method.
	/// </summary>
	public class CncNailingTab : MouseMoveChangeImageTabBase
	{
		public CncNailingTab()
		{
			TAG = "CncNailingTab";
			// The same key is used for the tab caption and the group box caption, and no fallback
			// text is passed.
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
			GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Nailing_Tab1";

			SetDefaultImages();
		}
	}

	/// <summary>
	/// The caller supplies localization keys and fallbacks for both captions, while TAG stays
	/// fixed, so every instance of this class shares one TAG.
	/// </summary>
	public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
	{
		public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode,
			string groupBoxNameDefault)
		{
			TAG = "InteriorSheatingNailingTab";
			DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
			GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Nailing_Tab1";

			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Built the same way as InteriorSheatingNailingTab, with its own fixed TAG and the
	/// "CNC_Nailing_Tab1" base image.
	/// </summary>
	public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
	{
		public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode,
			string groupBoxNameDefault)
		{
			TAG = "ExteriorSheatingNailingTab";
			DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
			GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Nailing_Tab1";

			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}

	/// <summary>
	/// Caller-supplied TAG and caption with the "MembraneNailing_Tab" base image.
	/// </summary>
	public class DetailsMarkingConfigTabProvider : MouseMoveChangeImageTabBase
	{
		public DetailsMarkingConfigTabProvider(string tagName, string displayName)
		{
			TAG = tagName;
			DisplayName = displayName;
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "MembraneNailing_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(MarkingConfigVM settings)
		{
		}
	}

	/// <summary>
	/// The same construction as DetailsMarkingConfigTabProvider; only the class name differs.
	/// </summary>
	public class StudsMarkingConfigTabProvider : MouseMoveChangeImageTabBase
	{
		public StudsMarkingConfigTabProvider(string tagName, string displayName)
		{
			TAG = tagName;
			DisplayName = displayName;
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "MembraneNailing_Tab";

			SetDefaultImages();
		}

		public void RefreshTabImages(MarkingConfigVM settings)
		{
		}
	}
}
