/*
 * A WPF settings window's view model builds a tree of seven nodes, each grouping tab providers for
 * main element geometry, hosted metal and concrete details, smart dimensions, rebars, dimensioning
 * priority and note positioning. The constructor stores the shared settings object and subscribes
 * SettingsChangeed to its change events and those of its sub-settings, then calls TestInit to
 * build the tree. Any later settings change walks every tab of every node and calls the tab's
 * RefreshTabImages method by reflection. Each such method composes an image file name from current
 * settings flags and assigns it to the tab's inner or outer image. The settings object must be
 * assigned before TestInit runs, because tree building reads HideOldUiOptions and ends with a
 * refresh that passes SAS to every tab.
 */
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using ElveVio.Revit.WPFStyles.ObservableCollections;
using Prism.Events;
using System.ComponentModel;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using Ac.Mui.Forms.Mbx;
using Ac.Mui.Forms;
using Ac.Mui.Enums;

namespace ElveVio.Revit.FramingExtensions4D.Forms
{
  public class SmartAssembliesTreeWindowVM : TreeWindowVM
  {
    private WPF_DOC_HACk _RDOC;
    /// <summary>
    /// Plain pass-through property with no change notification and no other use in this class.
    /// </summary>
    public WPF_DOC_HACk RDOC
    {
      get { return _RDOC; }
      set { _RDOC = value; }
    }
    public SmartAssembliesSettingsVM SAS
    {
      get { return _sas; }
      set { _sas = value; }
    }
    /// <summary>
    /// Replaced by the constructor argument, so this default instance only survives if the
    /// constructor is bypassed.
    /// </summary>
    private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();

    public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null)
    {
      // The aggregator is written onto the caller's settings object before it is stored, and may
      // be null because the parameter defaults to null.
      sas._eventAggregator = eventAggregator;
      _sas = sas;
      _sas.PropertyChanged += SettingsChangeed;
      try
      {
        // Guarded separately so that a failure reaching the priorities collection is swallowed and
        // the remaining subscriptions below still run.
        _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
      }
      catch { }
      // Main element visibility is wired to its own handler rather than to this view model's
      // refresh, so those changes do not redraw tab images here.
      _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
      _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
      _sas.VisibilitySteelDetails.PropertyChanged += SettingsChangeed;
      _sas.VisibilityConcreteDetails.PropertyChanged += SettingsChangeed;
      _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
      _sas.HostedSteelSplitOnEquality.PropertyChanged += SettingsChangeed;
      _sas.HostedConcreteSplitOnEquality.PropertyChanged += SettingsChangeed;
      _sas.RebarsSplitOnEquality.PropertyChanged += SettingsChangeed;
      _sas.RebarSettings.ParallelToViewPlane.PropertyChanged += SettingsChangeed;
      _sas.RebarSettings.PerpendicularToViewPlane.PropertyChanged += SettingsChangeed;
      _sas.RebarSettings.ParallelBarSetsInView.PropertyChanged += SettingsChangeed;
      _sas.RebarSettings.SingleBarInView.PropertyChanged += SettingsChangeed;
      _sas.RebarSettings.CommonDimensioningInView.PropertyChanged += SettingsChangeed;
      // Only the priority entries present at construction are subscribed; entries added to the
      // list later raise nothing here.
      _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
      _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;
      // Must come after all subscriptions and the assignment of _sas, since tree building reads
      // _sas and finishes with a refresh.
      TestInit();
    }
    /// <summary>
    /// Creates every tab provider, groups them into nodes with a display name, a tag and a tree
    /// icon, and appends the nodes to the inherited TreeNodes collection.
    /// </summary>
    private void TestInit()
    {
      #region Main Element
      #region Common Dimensioning in View
      var EqualityData = new CommonDimensioningInViewTabProvider();
      #endregion
      #region Dimensioning Rules
      var DimRulesData = new DimensioningRulesTabProvider();
      #endregion
      #region Non Standart cuts
      var NonStandartCuts = new NonStandartCutsTabProvider();
      #endregion
      #region Standart Cuts
      var StandartCuts = new StandartCutsTabProvider();
      #endregion
      #region Openings
      var OpeningsData = new OpeningsTabProvider();
      #endregion
      #region Split On Equality
      var SlitOnEquality = new MeSlitOnEqualityTabProvider();
      #endregion
      // The order of providers in each collection is the order in which that node's tabs are
      // enumerated by SettingsChangeed.
      var MainElement = new TreeViewNodeProvider(
                                    "Main Element Geometry",
                                    new ObservableCollectionEx<ITreeViewTabProvider>
                                    {
                                      EqualityData,
                                      DimRulesData,
                                      NonStandartCuts,
                                      StandartCuts,
                                      OpeningsData,
                                      SlitOnEquality
                                    },"MainElementGeometry"
                                    );
      MainElement.ImageResourceName = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";
      #endregion
      #region Hosted Steel Details
      #region Common Dimensioning in View
      var HdEqualityData = new HdCommonDimensioningInViewTabProvider();
      #endregion
      #region Dimensioning Rules
      var HdDimRulesData = new HdDimensioningRulesTabProvider();
      #endregion
      #region Split On Equality
      var HdHostedEquality = new HdSlitOnEqualityTabProvider();
      #endregion
      var Hdetails = new TreeViewNodeProvider(
                                    "Hosted Metal Details",
                                    new ObservableCollectionEx<ITreeViewTabProvider>
                                    {
                                      HdEqualityData,
                                      HdDimRulesData,
                                      HdHostedEquality
                                    }, "HostedNestedDetails"
                                    );
      Hdetails.ImageResourceName = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\HostedDetails.png";
      #endregion
      #region Hosted concrete Details
      #region Common Dimensioning in View
      var HmEqualityData = new HmCommonDimensioningInViewTabProvider();
      #endregion
      #region Dimensioning Rules
      var HmDimRulesData = new HmDimensioningRulesTabProvider();
      #endregion
      #region Split On Equality
      var HmHostedEquality = new HmSlitOnEqualityTabProvider();
      #endregion
      var Hmdetails = new TreeViewNodeProvider(
                                    "Hosted Concrete Details",
                                    new ObservableCollectionEx<ITreeViewTabProvider>
                                    {
                                      HmEqualityData,
                                      HmDimRulesData,
                                      HmHostedEquality
                                    }, "HostedNestedMasses"
                                    );
      Hmdetails.ImageResourceName = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\HostedMasses.png";
      #endregion

      #region Smart Dimensions
      var sd = new SmartDimensioningTabProvider();
      var SmartDimensions = new TreeViewNodeProvider(
                                    "Smart Dimensions",
                                    new ObservableCollectionEx<ITreeViewTabProvider>
                                    {
                                      sd
                                    },"SmartDimensions"
                                    );
      SmartDimensions.ImageResourceName = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";
      #endregion
      #region Rebars
      var Pira = new RebarParallelAndPerpendicularTabProvider();
      var RebarDimRules = new RebarDimRulesTabProvider();
      var RebarSplitOn = new RebarSplitOnEqualityTabProvider();
      var ParallelBar = new RebarParallelBarSetsInViewTabProvider();
      var SingleBar = new RebarSingleBarInViewTabProvider();

      // The split-on-equality provider is created before the bar providers but is listed last in
      // this node.
      var Rebars = new TreeViewNodeProvider(
                                  "Rebar Bars",
                                  new ObservableCollectionEx<ITreeViewTabProvider>
                                  {
                                      Pira,
                                      RebarDimRules,
                                      ParallelBar,
                                      SingleBar,
                                      RebarSplitOn
                                  },"Rebar"
                                  );
      Rebars.ImageResourceName = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\Rebars.png";
      #endregion

      // Nodes are appended in this order, with the priority and note nodes added after this group.
      TreeNodes.Add(MainElement);
      TreeNodes.Add(Hdetails);
      TreeNodes.Add(Hmdetails);
      TreeNodes.Add(SmartDimensions);
      TreeNodes.Add(Rebars);


      #region Dimensioning Priority
      var priorityTabs = new DimensionPriorityTabProvider();
      var dp = new TreeViewNodeProvider(
                                    "Dimensioning Priority & Notes",
                                    new ObservableCollectionEx<ITreeViewTabProvider>
                                    {
                                      priorityTabs
                                    },"DimPriority"
                                    );
      dp.ImageResourceName = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";
      TreeNodes.Add(dp);
      #endregion
      #region Note Positioning
      var notesPositioningTabs = new NotePositioningTabProvider();
      var notes = new TreeViewNodeProvider(
                                    "Note Positioning",
                                    new ObservableCollectionEx<ITreeViewTabProvider>
                                    {
                                      notesPositioningTabs,
                                    },"DimPriority"
                                    );
      notes.ImageResourceName = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";
      TreeNodes.Add(notes);
      #endregion

      // Hosted metal, hosted concrete and rebar nodes are hidden when HideOldUiOptions is true;
      // this is read once here, so a later change to that flag does not re-evaluate visibility.
      Hdetails.IsVisible = !_sas.HideOldUiOptions;
      Hmdetails.IsVisible = !_sas.HideOldUiOptions;
      Rebars.IsVisible = !_sas.HideOldUiOptions;
      // Forces an initial refresh so tab images reflect the current settings before any change
      // event fires; sender and event args are ignored by the handler.
      SettingsChangeed(null, null);
    }
    /// <summary>
    /// Handler for every subscribed change event, and also called directly; it ignores its
    /// arguments and refreshes the images of every tab under every node.
    /// </summary>
    public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
    {
      try
      {
        foreach (TreeViewNodeProvider n in TreeNodes)
        {
          foreach (ITreeViewTabProvider t in n.TabsProvider)
          {
            try
            {
              // Looked up by name through reflection, so a provider without a public
              // RefreshTabImages gets null and is skipped by the null-conditional call.
              var m = t.GetType().GetMethod("RefreshTabImages");
              // Any exception from the lookup or the invoked method is caught per tab, so one
              // failing provider does not stop the remaining tabs from refreshing.
              m?.Invoke(t, new object[] { SAS });
            }
            catch { }
          }
        }
      }
      catch { }
    }
  }
  /// <summary>
  /// The refresh here swaps only the side image; the inner image stays the one set in the
  /// constructor.
  /// </summary>
  public class DimensionPriorityTabProvider : TreeViewTabProviderBase
  {
    public DimensionPriorityTabProvider()
    {
      TAG = "DimensioningPriority";
      DisplayName = "Dimensioning Priority and Notes";
      TabOutterImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
      TabInnerImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
    }

    /// <summary>
    /// Appends a two-letter suffix for the first selected priority entry to the side image name,
    /// for example a selected Openings entry yields DimensionPrioritySideOO.png.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
      try
      {
        var TabSidePath = "DimensionPrioritySide";
        try
        {
          // Find returns the first entry with IsSelected set; with no selection the suffix is
          // skipped and the base DimensionPrioritySide.png is used.
          var selectedType = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
          if (selectedType != null)
          {
            switch (selectedType.Item)
            {
              // Both hosted element kinds share the same suffix and so the same side image.
              case SmartAssemblies.Priority.DimensionableItemType.HostedElements:
              case SmartAssemblies.Priority.DimensionableItemType.HostedSteelElements:
                TabSidePath += "HE";
                break;
              case SmartAssemblies.Priority.DimensionableItemType.Openings:
                TabSidePath += "OO";
                break;
              case SmartAssemblies.Priority.DimensionableItemType.ClosedLoopHoles:
                TabSidePath += "HH";
                break;
              case SmartAssemblies.Priority.DimensionableItemType.TotalDimenison:
                TabSidePath += "TD";
                break;
              case SmartAssemblies.Priority.DimensionableItemType.CutOpeningByDepth:
                TabSidePath += "SC";
                break;
              case SmartAssemblies.Priority.DimensionableItemType.CutOpeningNonStandart:
                TabSidePath += "NC";
                break;
              case SmartAssemblies.Priority.DimensionableItemType.HostedMasses:
                TabSidePath += "WS";
                break;
              case SmartAssemblies.Priority.DimensionableItemType.CutHole:
                TabSidePath += "PC";
                break;
              case SmartAssemblies.Priority.DimensionableItemType.Rebar:
                TabSidePath += "RB";
                break;
              // Item types not listed here keep the base name without a suffix.
              default:
                break;
            }
          }
        }
        catch { }
        TabOutterImage = $"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\{TabSidePath}.png";
      }
      catch { }
    }
  }
  public class NotePositioningTabProvider : TreeViewTabProviderBase
  {
    public NotePositioningTabProvider()
    {
      TAG = "NotesPositioning";
      DisplayName = "Note Positioning";
      TabOutterImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
    }
    /// <summary>
    /// Builds the inner image name from note settings; for example underlines on with top and left
    /// set and corners joined yields NotePositioningTLC.png.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
      try
      {
        var img = "NotePositioning";
        // Side letters are added only while underlines are enabled, and always in the order T, B,
        // L, R regardless of how many are set.
        if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
        {
          if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
          {
            img += "T";
          }
          if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
          {
            img += "B";
          }
          if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
          {
            img += "L";
          }
          if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
          {
            img += "R";
          }
        }
        // Checked independently of the underline flag, so with underlines off and corners joined
        // the name is NotePositioningC.png.
        if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
        {
          img += "C";
        }
        img += ".png";
        // Inner images are assigned as relative paths here, unlike the pack URIs used for the
        // outer images.
        TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{img}";
      }
      catch { }
    }
  }
  public class OpeningsSettings
  {
    string CurrentNode = "Main";
    string CurrentTab = "InView";
    public OpeningsSettings() 
    { 

    }
  }
  public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
  {
    public CommonDimensioningInViewTabProvider()
    {
      TAG = "CommonDimensioningInView";
      DisplayName = "Common Dimensioning in View";

      TabOutterImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
    }
    /// <summary>
    /// Appends F, S and B for each main element view that is enabled, in that fixed order; Front
    /// and Back only gives CommonDimensioningFB.png, none gives CommonDimensioning.png.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
      try
      {
        var img = "CommonDimensioning";
        if (settings.MainElementPriorities.Front())
          img += "F";
        if (settings.MainElementPriorities.Side())
          img += "S";
        if (settings.MainElementPriorities.Back())
          img += "B";
        img += ".png";
        TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{img}";
      }
      catch { }
    }
  }
  public class DimensioningRulesTabProvider : TreeViewTabProviderBase
  {
    public DimensioningRulesTabProvider()
    {
      TAG = "DimensioningRules";
      DisplayName = "Dimensioning Rules";
      TabOutterImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
    }
    /// <summary>
    /// Adds TL for the TopOrLeft rule or NS for NoRule; any other rule leaves
    /// DimensioningRules.png.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
      try
      {
        var img = "DimensioningRules";
        if (settings.PositioningRule == DimensionPositioningRules.TopOrLeft)
          img += "TL";
        if (settings.PositioningRule == DimensionPositioningRules.NoRule)
          img += "NS";
        img += ".png";
        TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{img}";
      }
      catch { }
    }
  }
  public class NonStandartCutsTabProvider : TreeViewTabProviderBase
  {
    public NonStandartCutsTabProvider()
    {
      TAG = "NonStandartCuts";
      DisplayName = "NonStandardCuts";
      TabOutterImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
    }
    /// <summary>
    /// Rule suffix first, then J when non-standard cuts are joined; TopOrLeft with joining gives
    /// NonStandartCutsTLJ.png, and another rule without joining gives NonStandartCuts.png.
    /// </summary>
    public void RefreshTabImages(SmartAssembliesSettingsVM settings)
    {
      try
      {
        var img = "NonStandartCuts";
        if (settings.PositioningRule == DimensionPositioningRules.TopOrLeft)
          img += "TL";
        else if (settings.PositioningRule == DimensionPositioningRules.NoRule)
          img += "NS";
        if (settings.JoinNonStandartCuts)
          img += "J";
        img += ".png";
        TabInnerImage = $"..\\Resources\\Images\\SM\\Tabs\\{img}";
      }
      catch { }
    }
  }
}
