/*
 * Sets up the start-end connection tab for outer sheathing: its tag, localized caption and image
 * location, then the default images.
 */
using Ac.Mui.Interfaces;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
  public class FreeStartEndOuter : MouseMoveChangeImageTabBase
  {
    public FreeStartEndOuter()
    {
      // Same tag as the connection tab and the L-corner tab in this document.
      TAG = "PartConnectionSettingsTab";
   

      DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");

      BaseImagePath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
      BaseImageName = "EndConnectionTree_Tab2";

      // Called after the image path and name are set.
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
  }
}
