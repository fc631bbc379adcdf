/*
 * Sets up the outer-sheathing tab for additional opening offsets. It uses the tag
 * "AdditionalOpeningOffsetTab" and a caption from FramingLocalizationUtils.
 */
using System.ComponentModel;



using Ac.Mui.Interfaces;
using ElveVio.Common;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using Castle.DynamicProxy.Generators.Emitters;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;

using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using ElveVio.Revit.FramingExtensions4D.Helpers;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.Model;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
  public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
  {
    public AdditionalOpeningOffsetOutterTabProvider()
    {
      TAG = "AdditionalOpeningOffsetTab";

      DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");

      // SplitSettingsTabProvider uses the same folder and the same image name,
      // "Sheathing_LayoutTree_Tab2", so both tabs show identical default images.
      BaseImagePath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
      BaseImageName = "Sheathing_LayoutTree_Tab2";
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    
    }
  }
}
