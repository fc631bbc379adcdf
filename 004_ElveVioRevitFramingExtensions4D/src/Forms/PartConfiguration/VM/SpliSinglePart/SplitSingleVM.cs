/*
 * Opens a single modeless, always-on-top window for picking a part to split, using this object as
 * its data context. A static field holds the open window, so a second call does nothing while one
 * is showing. Before the window opens, the last saved horizontal sheathing direction is restored
 * from an XML file. When the window closes, the static field is cleared and an Escape key press is
 * simulated.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;
using ElveVio.Common.UI;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using ElveVio.Revit.WPFStyles.Base;
using ElveVio.Utilities;
using WindowsInput;
using WindowsInput.Native;
using Model_HorizontalSheathingDirection = ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.Model.HorizontalSheathingDirection;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SpliSinglePart
{
  public class SplitSingleVM
  {
    private Model_HorizontalSheathingDirection horizontalSheatingPlacementDirection;

    /// <summary>
    /// This static field is shared by all instances and follows every assignment made through
    /// HorizontalSheatingPlacementDirection, including the restore done in ShowSpliPartForm.
    /// </summary>
    [XmlIgnore]
    public static Model_HorizontalSheathingDirection LastPickedHorizontalSheatingPlacementDirection;


    public Model_HorizontalSheathingDirection HorizontalSheatingPlacementDirection
    {
      get { return horizontalSheatingPlacementDirection; }
      set
      {
        horizontalSheatingPlacementDirection = value;
        LastPickedHorizontalSheatingPlacementDirection = value;
      }
    }

    public SplitSingleVM()
    {
    }

    [XmlIgnore]
    public ICommand CloseCommand
    {
      get
      {
        return new RelayCommandWithRS(o => { ((Window)o).Close(); });
      }
    }

    /// <summary>
    /// Returns false without doing anything if a window is already open. Returns true once a new
    /// window has been shown.
    /// </summary>
    public bool ShowSpliPartForm()
    {
      if(!IsFormShowing())
      {
        try
        {
          // Errors while reading the settings file are swallowed. If the read fails or returns
          // null, the direction keeps its current value.
          var dataSetting = AppDomainUtils.ApplicationData.DeserializeXml(typeof(SplitSingleVM), "SplitSingleWindowDataSettings.xml") as SplitSingleVM;

          if(dataSetting != null)
          {
            HorizontalSheatingPlacementDirection = dataSetting.HorizontalSheatingPlacementDirection;
          }
        }
        catch { }

        // The Closing handler is attached before Show so that the static reference is always
        // cleared when the window goes away. Without it, IsFormShowing would stay true.
        modelessSplitForm = new SpliSinglePartForm {DataContext = this};
        modelessSplitForm.Title = Ac.Mui.Localization.GetString("globalMessageSelectPartToSplit");
        RevitOwnerWindowHandler.SetOwner(modelessSplitForm);
        ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(modelessSplitForm, "SplitSingleWindowSettings.xml");
        modelessSplitForm.Closing += FormClosing;
        modelessSplitForm.Topmost = true;
        // Together with Topmost, this keeps the window above others without taking focus away from
        // the host application when it appears.
        modelessSplitForm.ShowActivated = false;
        modelessSplitForm.Show();
        return true;
      }
      return false;
    }


    [XmlIgnore]
    public static SpliSinglePartForm modelessSplitForm = null;


    /// <summary>
    /// Whether a window is open is decided only by this static reference, not by the window's own
    /// state.
    /// </summary>
    public static bool IsFormShowing()
    {
      return modelessSplitForm != null;
    }


    public void Close()
    {
      if(IsFormShowing())
      {
        modelessSplitForm.Close();
      }
    }

    public void FormClosing(object sender, CancelEventArgs e)
    {
      try
      {
        var form = ((Window)sender);
        
        // Clearing this lets ShowSpliPartForm open a new window later.
        modelessSplitForm = null;

        var inputSimulator = new InputSimulator();
        // Sends an Escape key press to whatever has keyboard focus. Any exception from this is
        // swallowed.
        inputSimulator.Keyboard.KeyPress(VirtualKeyCode.ESCAPE);
      }
      catch { }
    }
  }

}
