/*
 * Sets up the special layout split-settings tab. Its caption comes from FramingLocalizationUtils
 * with "Special Layout" as the supplied default text.
 */
using Ac.Mui.Interfaces;
using ElveVio.Common;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using Castle.DynamicProxy.Generators.Emitters;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
  public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
  {
    public SplitSettingsTabProvider()
    {
      TAG = "SplitSettingsTab";

      DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");

      BaseImagePath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
      BaseImageName = "Sheathing_LayoutTree_Tab2";
      // The image files are the same as those of AdditionalOpeningOffsetOutterTabProvider, because
      // both share the folder and "Sheathing_LayoutTree_Tab2".
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
  }
}
