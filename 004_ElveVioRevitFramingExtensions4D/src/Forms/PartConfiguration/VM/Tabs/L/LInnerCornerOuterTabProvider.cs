/*
 * Sets up the tab for inner-corner L connections of outer sheathing. The constructor sets the tag,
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
  public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
  {
    public LInnerCornerOuterTabProvider()
    {
      TAG = "PartConnectionSettingsTab";
      DisplayName = Ac.Mui.Localization.GetString("globalCaptionInnerOuterSheating");
      BaseImagePath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
      BaseImageName = "LConnectionTree_Tab4";
      // Builds "LConnectionTree_Tab4_2D.png" and "LConnectionTree_Tab4_3D.png", adjusted by the
      // base class for the host type and the steel tool.
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    
    }
  }
}
