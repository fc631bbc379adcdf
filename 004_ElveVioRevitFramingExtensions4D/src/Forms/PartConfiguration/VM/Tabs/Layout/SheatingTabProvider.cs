/*
 * Four sheathing tab providers for the part configuration layout, each built on
 * MouseMoveChangeImageTabBase and differing only in the values its constructor assigns. The two
 * mark tabs share one TAG and the two layout tabs share another. Inner and outer tabs are told
 * apart by a localized caption and by image base name Tab1 versus Tab2. Every constructor assigns
 * the tag, caption, image folder and image name, then calls SetDefaultImages.
 */
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
	public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
	{
		public SheatingMarkInnerTabProvider()
		{
			TAG = "SheatingMarkTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
			// A WPF pack URI to the SheathingLayout image folder inside the assembly's resources;
			// it ends with a path separator.
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
			BaseImageName = "Sheathing_LayoutTree_Tab1";

			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}

	public class SheatingMarkOuterTabProvider : MouseMoveChangeImageTabBase
	{
		public SheatingMarkOuterTabProvider()
		{
			TAG = "SheatingMarkTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
			BaseImageName = "Sheathing_LayoutTree_Tab2";

			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}

	public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
	{
		public SheatingLayoutInnerTabProvider()
		{
			// This provider has the same caption and image name as SheatingMarkInnerTabProvider;
			// only this tag differs between the two.
			TAG = "SheathingLayoutTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating");
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
			BaseImageName = "Sheathing_LayoutTree_Tab1";

			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}

	public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
	{
		public SheatingLayoutOuterTabProvider()
		{
			TAG = "SheathingLayoutTab";
			DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
			BaseImagePath =
				"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
			BaseImageName = "Sheathing_LayoutTree_Tab2";

			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
