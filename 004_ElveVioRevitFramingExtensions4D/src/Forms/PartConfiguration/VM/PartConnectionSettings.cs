/*
 * Holds the settings for one part connection that the configuration UI binds to, including where a
 * part is split. A split position can come from a stud number or from an offset measured from the
 * end. A non-zero stud number always takes precedence, and it also switches off the offset input.
 * TConnectionSet wraps a CornerConnectionSettings and relabels its two L-connection layer settings
 * with T-connection captions and images.
 */
using System.Xml.Serialization;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using Ac.Mui.Interfaces;
using ElveVio.Utilities;
using ElveVio.Revit.FramingExtensions4D.Model.WallSettings.Configuration;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
  #region PartConnectionSettings

  public class PartConnectionSettings : UiGroupCaption

  {      
    [XmlIgnore]
    public string DisplayName { get; set; } = "";

    public PartConnectionSettings()

    {

    }

    public double PartExtension { get; set; }

    int _splitAtStudPossition;
    public int SplitAtStudPossition
    {
      get
      {
        return _splitAtStudPossition;
      }
      set
      {
        _splitAtStudPossition = value;
        // IsSplitWithOffsetFromEndEnabled is computed from this value and has no setter of its
        // own, so the change is raised here to refresh the offset input.
        OnPropertyChanged("IsSplitWithOffsetFromEndEnabled");
      }
    }

    public double Gap { get; set; }

    public bool BuildInPlace { get; set; }

    public bool ConnectToLinkedWall { get; set; }

    public bool Excluded { get; set; }

    public double SplitWithOffsetFromEnd { get; set; }

    public bool IsSplitWithOffsetFromEndEnabled
    {
      get
      { return !HasPreDefinedSplitPositionByStudNumber(); }
    }

    public bool HasPreDefinedSplitPositionByStudNumberOrOffset()
    {
      return HasPreDefinedSplitPositionByStudNumber() || HasPreDefinedSplitPositionWithOffsetFromEnd();
    }

    public bool HasPreDefinedSplitPositionByStudNumber()
    {
      return SplitAtStudPossition != 0;
    }

    public bool HasPreDefinedSplitPositionWithOffsetFromEnd()
    {
      // The stud number wins over the offset. For example, stud 0 with offset 150 gives true,
      // while stud 3 with offset 150 gives false.
      return !HasPreDefinedSplitPositionByStudNumber() && DoubleUtilities.IsMoreAndNotEqual(SplitWithOffsetFromEnd, 0);
    }
  }
  #endregion


  #region TConnectionSet

  public class TConnectionSet
  {
    CornerConnectionSettings settings = new CornerConnectionSettings();
    public TConnectionSet()
    {

    }

    public CornerConnectionSettings Settings
    {
      get { return settings; }
      set { settings = value; }
    }

    public void InitDisplayAttributes()
    {

      // The captions and images assigned below come after this call, so they replace whatever it
      // assigns to the two layers.
      Settings.InitDisplayAttributes(false);
      Settings.LConnectionFirstLayerSettings.DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectedWall");
      Settings.LConnectionSecondLayerSettings.DisplayName = Ac.Mui.Localization.GetString("globalCaptionTConnectedWallSecondLayer");

      Settings.LConnectionFirstLayerSettings.DisplayImage = "T1";

      Settings.LConnectionSecondLayerSettings.DisplayImage = "T2";

    }
  }

  #endregion

}
