/*
 * Base class for tree tabs that show a 2D image (TabInnerImage) and a 3D image (TabOutterImage)
 * and swap them while the mouse hovers over an item. Subclasses set BaseImagePath and
 * BaseImageName, then call SetDefaultImages. MouseEnterCommand reads the image keys of the hovered
 * UiGroupCaption, and MouseLeaveCommand restores the defaults. Every path is first redirected to
 * an image root chosen by GLOBAL_STATE's host type and steel-tool flag.
 */
using System;
using System.Windows.Input;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using ElveVio.Revit.WPFStyles.Base;
using ElveVio.Utilities;
using System.Xml.Serialization;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{

  public class MouseMoveChangeImageTabBase : TreeViewTabProviderBase
  {
    public string BaseImagePath = "";
    public string BaseImageName= "";
    public void SetDefaultImages()
    {
      SetSecondaryImage("");
      SetPrimaryImage("");
    }

    private void SetSecondaryImage(string parameter)
    {
      if (!string.IsNullOrWhiteSpace(parameter))
      {
        // For example, BaseImageName "LConnectionTree_Tab4" with parameter "2" gives
        // "LConnectionTree_Tab4_3D_2.png". An empty or blank parameter gives
        // "LConnectionTree_Tab4_3D.png".
        TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
        return;
      }

      TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
    }

    /// <summary>
    /// Picks the image root for the current host. Paths containing "NonSheathingParts" use the
    /// NonSheathingParts root, and all others use Resources\Images. For a host that is not a wall,
    /// the root becomes ImagesFloorMetal for the steel tool and ImagesFloorWood otherwise. For a
    /// wall host, it becomes ImagesM for the steel tool and is left unchanged otherwise. For
    /// example, "...\Resources\Images\Tabs\L\" with a floor host and no steel tool becomes
    /// "...\Resources\ImagesFloorWood\Tabs\L\".
    /// </summary>
    string GetBaseImagePath()
    {
      var HostPath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

      if(BaseImagePath.Contains("NonSheathingParts"))
      {
        HostPath = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";

        if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.Wall)
        {
          if (GLOBAL_STATE.IsSteelTool())

          {
            return BaseImagePath.Replace(
              HostPath,
              "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
          }

          return BaseImagePath.Replace(
            HostPath,
            "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
        }
        else
        {
          if (GLOBAL_STATE.IsSteelTool())

          {
            return BaseImagePath.Replace(
              HostPath,
              "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
          }
        }
      } 
      else
      {
        if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.Wall)
        {
          if (GLOBAL_STATE.IsSteelTool())

          {
            return BaseImagePath.Replace(
              HostPath,
              "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
          }

          return BaseImagePath.Replace(
            HostPath,
            "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
        }
        else
        {
          if (GLOBAL_STATE.IsSteelTool())

          {
            return BaseImagePath.Replace(
              HostPath,
              "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
          }
        }
      }
      // This is reached for a wall host without the steel tool, and the path is used as given.
      return BaseImagePath;          
    }

    private void SetPrimaryImage(string parameter)
    {
      if (!string.IsNullOrWhiteSpace(parameter))
      {
        TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
        return;
      }

      TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
    }

    #region MouseMoveCommands

    /// <summary>
    /// The command is created on first read and then cached, so later bindings get the same
    /// instance unless it is replaced through the setter.
    /// </summary>
    ICommand _mouseEnterCommand;

    [XmlIgnore]
    public ICommand MouseEnterCommand
    {
      get
      {
        if (_mouseEnterCommand == null)
          _mouseEnterCommand = new RelayCommandWithRS(param => this.MouseEnter(param));

        return _mouseEnterCommand;
      }
      set
      {
        _mouseEnterCommand = value;
      }
    }


    ICommand _mouseLeaveCommand;

    [XmlIgnore]
    public ICommand MouseLeaveCommand
    {
      get
      {
        if (_mouseLeaveCommand == null)
          _mouseLeaveCommand = new RelayCommandWithRS(param => this.MouseLeave(param));

        return _mouseLeaveCommand;
      }
      set
      {
        _mouseLeaveCommand = value;
      }
    }

    /// <summary>
    /// Parameters that are null or are not a UiGroupCaption leave the images unchanged. A blank
    /// DisplayImage or DisplayImageSecondary falls back to that image's default. Exceptions are
    /// swallowed, so a failure here leaves the previous images in place.
    /// </summary>
    private void MouseEnter(object param)
    {
      try
      {
        if (param != null)
        {
          if(param is UiGroupCaption)
          {
            var d = param as UiGroupCaption;

            if (!string.IsNullOrWhiteSpace(d.DisplayImage))
            {
              SetPrimaryImage(d.DisplayImage);
            }
            else
            {
              SetPrimaryImage("");
            }

            if (!string.IsNullOrWhiteSpace(d.DisplayImageSecondary))
            {
              SetSecondaryImage(d.DisplayImageSecondary);
            }
            else
            {
              SetSecondaryImage("");
            }
          }          
        }
      }
      catch { }
    }

    private void MouseLeave(object param)
    {
      SetDefaultImages();
    }

    #endregion
  }

}
