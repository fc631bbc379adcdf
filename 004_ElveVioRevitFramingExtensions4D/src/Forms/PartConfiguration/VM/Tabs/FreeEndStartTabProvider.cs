/*
 * Sets up the tab for free-end sheathing connections. It takes its caption from
 * FramingLocalizationUtils and its images from the Free-End-Outer-Inner folder, and loads the
 * defaults when constructed.
 */
using System.ComponentModel;



using Ac.Mui.Interfaces;
using ElveVio.Common;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Revit.FramingExtensions4D.Helpers;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  public class FreeEndStartTabProvider : MouseMoveChangeImageTabBase
  {
    public FreeEndStartTabProvider()
    {
      TAG = "PartConnectionSettingsTab";
      DisplayName = FramingLocalizationUtils.GetString("globalCaptionFreeEndConnectionSheathing");

      BaseImagePath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer-Inner\\";
      BaseImageName = "EndConnectionTree_Tab3";

      // Needs BaseImagePath and BaseImageName already set, since it combines them into
      // "EndConnectionTree_Tab3_2D.png" and "EndConnectionTree_Tab3_3D.png".
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }

   
  }
}
