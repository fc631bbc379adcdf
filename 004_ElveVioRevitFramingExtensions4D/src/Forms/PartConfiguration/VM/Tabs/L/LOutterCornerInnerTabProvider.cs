/*
 * Sets up the tab for outer-corner L connections of inner sheathing. The constructor sets the tag,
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
  public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
  {
    public LOutterCornerInnerTabProvider()
    {
      TAG = "PartConnectionSettingsTab";
      DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
      BaseImagePath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
      BaseImageName = "LConnectionTree_Tab1";
      // Builds "LConnectionTree_Tab1_2D.png" and "LConnectionTree_Tab1_3D.png", adjusted by the
      // base class for the host type and the steel tool.
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
      
    }
  }
}
