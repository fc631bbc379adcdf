/*
 * Sets up the tab for outer-corner L connections of outer sheathing. The constructor sets the tag,
 * the localized caption and the image location, then loads the default images.
 */
using System.ComponentModel;



using Ac.Mui.Interfaces;
using ElveVio.Common;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using Castle.DynamicProxy.Generators.Emitters;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
  public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
  {
    public LOuterCornerOuterTabProvider()
    {
      TAG = "PartConnectionSettingsTab";
      DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterOutterSheating");
      BaseImagePath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
      BaseImageName = "LConnectionTree_Tab3";
      // Builds "LConnectionTree_Tab3_2D.png" and "LConnectionTree_Tab3_3D.png", adjusted by the
      // base class for the host type and the steel tool.
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
     
    }
  }
}
