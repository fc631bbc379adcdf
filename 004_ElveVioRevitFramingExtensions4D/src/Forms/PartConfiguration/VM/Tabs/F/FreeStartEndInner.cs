/*
 * Sets up the tab for start/end connections of inner sheathing. The constructor sets the tag, the
 * localized caption and the image location, then loads the default images.
 */
using System.ComponentModel;



using Ac.Mui.Interfaces;
using ElveVio.Common;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using Castle.DynamicProxy.Generators.Emitters;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
  public class FreeStartEndInner : MouseMoveChangeImageTabBase
  {
    public FreeStartEndInner()
    {
      TAG = "PartConnectionSettingsTab";
      DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");

      BaseImagePath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
      BaseImageName = "EndConnectionTree_Tab1";

      // Builds "EndConnectionTree_Tab1_2D.png" and "EndConnectionTree_Tab1_3D.png" under the
      // folder above, adjusted for the host type and the steel tool.
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    
    }
  }
}
