/*
 * Holds one join configuration in Definition, which is serialized, alongside UI-only state that
 * XML serialization skips, and answers questions about the configuration's items.
 * AssignConfigurationFromDatabase replaces Definition through a converter and then attaches the
 * list-changed callback and the event aggregator to whatever object came back. The query methods
 * all read each item's JoinItemDefinition.Count, so items with a count of zero are treated as
 * absent. The static factory builds a one-item connection under the default name.
 */
using System.Linq;
using System.Xml.Serialization;
using ElveVio.CommonControls;
using ElveVio.CommonControls.UI.ItemsSelection;
using ElveVio.Revit.FramingExtensions4D.Frame.FrameElements.Opening;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Controlers;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using ElveVio.Revit.WPFStyles.EventsHandlers.WeakAction;
using ElveVio.CollectionExtensions;
using Prism.Events;
using System.Windows;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
  //CustomConnectionBase          
  //---------------------------     
  public class CustomConnectionBase
  {
    #region INITIALIZATIONS


    public CustomConnectionBaseBase Definition { get; set; } = new CustomConnectionBaseBase();
    /// <summary>
    /// Marked XmlIgnore, so a deserialized instance gets a fresh default here instead of restored
    /// UI state.
    /// </summary>
    [XmlIgnore] public CustomConnectionBaseUiData UiData { get; set; } = new CustomConnectionBaseUiData();
    [XmlIgnore] public ComboBoxRevitVM ComboBoxRevitVMDataContext { get; set; } = new ComboBoxRevitVM();
    #endregion

    //AssignConfigurationFromDatabase()          
    //---------------------------     
    public void AssignConfigurationFromDatabase(CustomConnectionBaseBase selectedConfig, IEventAggregator eventAggregator)
    {
      this.Definition = CustomConnectionToConnectionWithTypesConverter.ConvertToWithTypes(selectedConfig, this.Definition, this);
     
      // Wired after conversion so the callback and aggregator sit on the Definition the converter
      // returned, not on the one it replaced.
      this.Definition.RaiseConfigurationListChangedEvent = new WeakAction(() =>
      {
        this.UiData.OnPropertyChanged("AllAvailableConfigurations");
      }, false);
      this.Definition._eventAggregator = eventAggregator;
    }

    //NullifyBeamCount()          
    //---------------------------     
    public void NullifyBeamCount()
    {
      try
      {
        // Any exception thrown while zeroing the counts is swallowed silently.
        this.Definition.Items.ForEachExt(x =>
        {
          x.JoinItemDefinition.Count = 0;
        });
      }
      catch { }
    }
    //GetFirstItemSpacing()          
    //---------------------------     
    public double GetFirstItemSpacing()
    {
      // Only the first item is consulted, so counts [0, 3] give 0 even though the second item has
      // beams; a null Definition, a null list or an empty list also gives 0.
      var firstItem = this.Definition?.Items?.FirstOrDefault();
      if (firstItem?.JoinItemDefinition?.Count > 0)
      {
        double spacing = firstItem.JoinItemDefinition.Spacing;
        return spacing;
      }
      return 0;
    }

    //IsLastItemRotate90()          
    //---------------------------     
    public bool IsLastItemRotate90()
    {
      // Skips items with no beams, so for counts [2, 0] the first item's Rotate90 decides the
      // result.
      var lasttem = this.Definition?.Items?.LastOrDefault(x => x.JoinItemDefinition.Count > 0);
      if (lasttem == null)
      {
        return false;
      }
      else
      {
        // Comparing with true makes a null JoinItemDefinition count as not rotated.
        return lasttem.JoinItemDefinition?.Rotate90 == true;
      }
    }

    /// <summary>
    /// Name given to connections built by CreateSingleItemCustomConnection.
    /// </summary>
    public static string EmptyConfigurationName = "Default Configuration";

    //CreateSingleItemCustomConnection()          
    //---------------------------     
    public static CustomConnectionBase CreateSingleItemCustomConnection(CommonTypeInfoBase type)
    {
      var  customConnection = new CustomConnectionBase();

      customConnection.Definition.ConfigurationName = CustomConnectionBase.EmptyConfigurationName;

      // The same type is recorded both on the wrapper and inside the item definition, with one
      // beam at the standard position.
      customConnection.Definition.Items.Add(

        new CustomJoinItemWithType
        {
          TypeDefinition = new SerializedTypeByDepth(type),

          JoinItemDefinition = new ItemInJoinVm
          { 
            Count = 1, 
            Position = JoinItemPossition.Standart, 
            DepthByLayer = true, 
            TypeDefinition = new SerializedTypeByDepth(type)
          }
        });

      return customConnection;
    }

    //HasDefinedBeams()          
    //---------------------------     
    public bool HasDefinedBeams()
    {
      // A null Definition makes the lifted comparison false.
      return this.Definition?.GetTotalBeamCount() > 0;
    }
  }
}
