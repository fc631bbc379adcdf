/*
 * Sets up the sheathing dimensions tab. Its tag is the same string as its image name,
 * "SheathingDimensionsTree_Tab1", and the constructor loads that name's default 2D and 3D images.
 */
using ElveVio.Revit.FramingExtensions4D.Helpers;
using Ac.Mui.Interfaces;
using ElveVio.Common;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
  #region SheatingDimensionsTabProvider

  public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase

  {
    public SheatingDimensionsTabProvider()
    {

      TAG = "SheathingDimensionsTree_Tab1";
      DisplayName = Ac.Mui.Localization.GetString("globalCaptionSheatingDimensions");
      BaseImagePath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
      BaseImageName = "SheathingDimensionsTree_Tab1";
      // Produces "SheathingDimensionsTree_Tab1_2D.png" and "SheathingDimensionsTree_Tab1_3D.png",
      // adjusted by the base class for the host type and the steel tool.
      SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {

    }

  }

  #endregion
}
