/*
 * Sets up the tab for free end-to-end sheathing connections. The constructor sets the tab tag, the
 * localized caption and the image folder and name, then loads the default 2D and 3D images.
 */
using System.ComponentModel;



using Ac.Mui.Interfaces;
using ElveVio.Common;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using Castle.DynamicProxy.Generators.Emitters;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
  public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
  {
    public FreeEndEndTabProvider()
    {
      TAG = "PartConnectionSettingsTab";
      DisplayName = Ac.Mui.Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");

      BaseImagePath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-End-Outer-Inner\\";
      BaseImageName = "EndConnectionTree_Tab4";

      // This must run after BaseImagePath and BaseImageName are set, because it builds the image
      // paths from them, for example "EndConnectionTree_Tab4_2D.png".
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
 
    }
  }
}
