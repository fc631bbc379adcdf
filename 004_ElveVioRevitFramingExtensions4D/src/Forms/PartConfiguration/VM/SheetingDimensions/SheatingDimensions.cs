/*
 * Pairs the sheet sizes for vertical and horizontal sheathing and gives each one UI captions and
 * image keys. A SheetDimensions can swap its width and length when they are read, through Flip.
 * AllowsDimensions checks whether a piece fits the sheet in either orientation.
 */
using System.Xml.Serialization;
using Ac.Mui.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.Model;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using ElveVio.Utilities;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SheetingDimensions
{

  #region SheetDimensions

  public class SheatingDimensions

  {
    SheetDimensions vertical = new SheetDimensions();
    SheetDimensions horizontal = new SheetDimensions();
    public SheatingDimensions()

    {
    }
    public SheetDimensions Vertical
    {
      get => vertical;
      set => vertical = value;
    }
    public SheetDimensions Horizontal
    {
      get => horizontal;
      set => horizontal = value;
    }

    /// <summary>
    /// When isPart is true, the shorter part captions replace the sheathing captions. The image
    /// keys "2" and "1" are picked up on hover by MouseMoveChangeImageTabBase and become file names
    /// such as "..._2D_2.png".
    /// </summary>
    public void InitDisplayAttributes(bool isPart)
    {
      Horizontal.DisplayName = Ac.Mui.Localization.GetString("globalCaptionHorizontalSheating");

      if (isPart)
      {
        Horizontal.DisplayName = Ac.Mui.Localization.GetString("globalCaptionHorizontal");
      }

      Horizontal.DisplayImage = "2";
      // An empty secondary key makes the tab fall back to its default 3D image.
      Horizontal.DisplayImageSecondary = "";

      Vertical.DisplayName =Ac.Mui.Localization.GetString("globalCaptionVerticalSheating");

      if (isPart)
      {
        Vertical.DisplayName = Ac.Mui.Localization.GetString("globalCaptionVertical");
      }


      Vertical.DisplayImage = "1";
      Vertical.DisplayImageSecondary = "";

    }

  }

  public class SheetDimensions : UiGroupCaption

  {
    double width;
    double length;

    private bool dimensionsFliped = false;

    public SheetDimensions()

    {

    }

    public double Width
    {
      get
      {
        // Flipping changes only what is read, not what is stored. The setters always write the raw
        // fields, so while the sheet is flipped, a value set through Width is read back through
        // Length.
        if (dimensionsFliped)
          return length;
        return width;
      }
      set => width = value;
    }
    [XmlIgnore]
    public double Height { get; set; }

    public double Length
    {
      get
      {
        if (dimensionsFliped)
          return width;
        return length;
      }
      set => length = value;
    }

    internal void Flip(bool flip)
    {
      dimensionsFliped = flip;
    }

    /// <summary>
    /// Tolerant comparisons check both orientations. For example, with Width 1250 and Length 2500,
    /// a piece of 1200 by 2400 fails the first test because 2400 exceeds 1250. It passes the second
    /// test because 1200 ≤ 1250 and 2400 ≤ 2500.
    /// </summary>
    internal bool AllowsDimensions(double d1, double d2)
    {
      if(DoubleUtilities.IsLessOrEqual(d1,this.Length) && DoubleUtilities.IsLessOrEqual(d2, this.Width))
      {
        return true;
      }

      if (DoubleUtilities.IsLessOrEqual(d1, this.Width) && DoubleUtilities.IsLessOrEqual(d2, this.Length))
      {
        return true;
      }
      return false;
    }
  }
  #endregion


}
