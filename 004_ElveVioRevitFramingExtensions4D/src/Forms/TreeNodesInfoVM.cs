/*
 * Builds, for each framing configuration, the set of tree-node descriptors (caption, icon pack
 * URI, preview key, visibility) that a framing settings tree shows, and pushes them onto the live
 * tree tabs. Instances start from field initializers and the parameterless constructor. The static
 * factories then layer overrides, each calling the next more basic one and overwriting its values:
 * batten and vertical siding build on siding, siding builds on log, and log and nailer build on a
 * wall-frame instance. SetTo copies the descriptors onto tabs by TAG. GetPreviewImage derives
 * preview keys from Ct, Ft and a stud type. SetTabNames relabels the rule providers inside the
 * tabs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ElveVio.Revit.FramingExtensions4D.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using Config = ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using ElveVio.Revit.FramingExtensions4D.Classes.Mark;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Revit.FramingExtensions4D.Forms.RP;
using ElveVio.Revit.WPFStyles.ObservableCollections;
using Autodesk.Revit.DB.Structure;

namespace ElveVio.Revit.FramingExtensions4D.Forms
{
  /// <summary>
  /// Holds one descriptor per tree node plus the host type (Ft) and configuration type (Ct), which
  /// together decide icon folders, preview prefixes and captions. Every value set here is read back
  /// later by SetTo, GetPreviewImage and SetTabNames.
  /// </summary>
  public class TreeNodesInfoVM
  {
      
    /// <summary>
    /// Starts as FloorFrame, so an instance made only by the parameterless constructor or by
    /// GetFloorInfo counts as a floor host, and GetPreviewImage gives it the "Floor" prefix when Ct
    /// is Wood.
    /// </summary>
    FrameHostType _ft = FrameHostType.FloorFrame;

    /// <summary>
    /// Each node gets its localized caption when the owning instance is constructed, so later
    /// language changes do not reach an instance that already exists. The constructors and the
    /// factories then overwrite captions, icons and preview keys field by field.
    /// </summary>
    TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
    /// <summary>
    /// This literal caption is always replaced in the parameterless constructor by a host-dependent
    /// caption.
    /// </summary>
    TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
    TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png");
    TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
    TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
    /// <summary>
    /// The literal "L Connection" and "T Connection" captions, like the free-end caption below, are
    /// overwritten by localized strings in the parameterless constructor.
    /// </summary>
    TreeNodeInfoVM _lConnection = new TreeNodeInfoVM("L Connection", "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
    TreeNodeInfoVM _tConnection = new TreeNodeInfoVM("T Connection", "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
    /// <summary>
    /// The caption looked up here is replaced in the parameterless constructor by the
    /// "globalCaptionFConnection" string.
    /// </summary>
    TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
    TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
    TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
    TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
    /// <summary>
    /// Nogging2's preview key is later forced to "Bridging" by the host/material constructor
    /// regardless of what is passed here.
    /// </summary>
    TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
    /// <summary>
    /// Several nodes from here down pass the same third argument, "Nogging". SetTo matches tabs by
    /// its own literal tag strings, not by these values, so sharing the value here does not make
    /// the tabs collide.
    /// </summary>
    TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
    TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
    TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
    TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
    TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
    TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
    TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
    TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", "")
      , "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

    /// <summary>
    /// Only FrameHostType.WallFrame is tested anywhere in this class. Any other value is treated as
    /// a floor-style host by the constructor, the siding and batten factories and GetPreviewImage.
    /// </summary>
    public FrameHostType Ft
    {
      get
      {
        return this._ft;
      }
      set
      {
        this._ft = value;
      }
    }
    /// <summary>
    /// Has no initializer, so it holds the enum's default value until a factory or SetTo assigns
    /// it. A wall-frame instance built through the two-argument constructor never has it assigned.
    /// </summary>
    Config.ConfigurationType ct;
    /// <summary>
    /// GetPreviewImage switches on this value to choose the preview prefix, and SetTabNames passes
    /// it to StudTypeUtilities when naming providers.
    /// </summary>
    public Config.ConfigurationType Ct
    {
      get
      {
        return this.ct;
      }
      set
      {
        this.ct = value;
      }
    }
    /// <summary>
    /// The node properties let SetTo(TreeNodesInfoVM) swap whole node objects between instances.
    /// Assigning a node here replaces the object; it does not update the existing one.
    /// </summary>
    public TreeNodeInfoVM CommonSettings
    {
      get
      {
        return this._commonSettings;
      }
      set
      {
        this._commonSettings = value;
      }
    }
    public TreeNodeInfoVM WallFraming
    {
      get
      {
        return this._wallFraming;
      }
      set
      {
        this._wallFraming = value;
      }
    }
    public TreeNodeInfoVM WindowFraming
    {
      get
      {
        return this._windowFraming;
      }
      set
      {
        this._windowFraming = value;
      }
    }
    public TreeNodeInfoVM DoorFraming
    {
      get
      {
        return this._doorFraming;
      }
      set
      {
        this._doorFraming = value;
      }
    }
     
    public TreeNodeInfoVM OpeningFraming
    {
      get
      {
        return this._openingFraming;
      }
      set
      {
        this._openingFraming = value;
      }
    }
     
    public TreeNodeInfoVM LConnection
    {
      get
      {
        return this._lConnection;
      }
      set
      {
        this._lConnection = value;
      }
    }
     
    public TreeNodeInfoVM TConnection
    {
      get
      {
        return this._tConnection;
      }
      set
      {
        this._tConnection = value;
      }
    }
     
    public TreeNodeInfoVM FConnection
    {
      get
      {
        return this._fConnection;
      }
      set
      {
        this._fConnection = value;
      }
    }
     
    public TreeNodeInfoVM VConnection
    {
      get
      {
        return this._vConnection;
      }
      set
      {
        this._vConnection = value;
      }
    }
     
    public TreeNodeInfoVM Ridge
    {
      get
      {
        return this._ridge;
      }
      set
      {
        this._ridge = value;
      }
    }
     
    /// <summary>
    /// SetTo applies this node to tabs tagged either "Nogging" or "Bridging". Nogging2 serves both
    /// "Nogging2" and "Bridging2" in the same way.
    /// </summary>
    public TreeNodeInfoVM Nogging
    {
      get
      {
        return this._nogging;
      }
      set
      {
        this._nogging = value;
      }
    }
     
    public TreeNodeInfoVM Nogging2
    {
      get
      {
        return this._nogging2;
      }
      set
      {
        this._nogging2 = value;
      }
    }
     
    public TreeNodeInfoVM VerticalNogging
    {
      get
      {
        return this._verticalNogging;
      }
      set
      {
        this._verticalNogging = value;
      }
    }
     
    public TreeNodeInfoVM CutOpenings
    {
      get
      {
        return this._cutOpenings;
      }
      set
      {
        this._cutOpenings = value;
      }
    }
     
    public TreeNodeInfoVM HorAdditionalElements
    {
      get
      {
        return this._horAdditionalElements;
      }
      set
      {
        this._horAdditionalElements = value;
      }
    }
     
    public TreeNodeInfoVM VertHolesElements
    {
      get
      {
        return this._vertHolesElements;
      }
      set
      {
        this._vertHolesElements = value;
      }
    }
     
    public TreeNodeInfoVM DetailsOnStud
    {
      get
      {
        return this._detailsOnStud;
      }
      set
      {
        this._detailsOnStud = value;
      }
    }
     
    public TreeNodeInfoVM DetailsOnHorElements
    {
      get
      {
        return this._detailsOnHorElements;
      }
      set
      {
        this._detailsOnHorElements = value;
      }
    }
     
    public TreeNodeInfoVM VerAdditionalElements
    {
      get
      {
        return this._verAdditionalElements;
      }
      set
      {
        this._verAdditionalElements = value;
      }
    }
     
    public TreeNodeInfoVM Brace
    {
      get
      {
        return this._brace;
      }
      set
      {
        this._brace = value;
      }
    }
    /// <summary>
    /// Calls the parameterless constructor first, so captions already exist before the floor and
    /// steel overrides are applied. The order of the three blocks matters. For a floor host with
    /// steel, the steel block sets Nogging's preview to "Bridging" after the floor values were
    /// copied in, and the last block then sets both nogging icons back to the FloorFrame images.
    /// </summary>
    public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
    {
      Ft = ft;
      // For any non-wall host, a fresh floor instance is built and its Ct, Ft and node objects are
      // assigned onto this one through SetTo, replacing the nodes this constructor just captioned.
      if (ft != FrameHostType.WallFrame)
      {
        GetFloorInfo().SetTo(this);
      }

      // Steel switches both nogging nodes to the bridging icon. Only Nogging also gets the
      // "Bridging" preview key in this block.
      if (mt == StructuralMaterialType.Steel)
      {
        _nogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
        _nogging.TAG = "Nogging";
        _nogging.PreviewResourceImage = "Bridging";
        _nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
        _nogging2.TAG = "Nogging";
      }

      // Runs for every host and material. On floors this replaces the "Floor"-prefixed key that
      // GetFloorInfo built for Nogging2.
      _nogging2.PreviewResourceImage = "Bridging";
      

      // For floors this sets the nogging icons again after the steel block, so a steel floor ends
      // with the FloorFrame nogging images rather than the bridging ones.
      if (ft != FrameHostType.WallFrame)
      {
        _nogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
        _nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
      }
    }
    /// <summary>
    /// Sets the captions that depend on global state, so the results vary with the active host and
    /// tool at construction time. GetFloorInfo and the two-argument constructor both go through
    /// this constructor.
    /// </summary>
    public TreeNodesInfoVM()
    {
      // The framing caption is the host string, a space, and the localized "Framing" text. Roofs
      // replace it entirely with their own caption.
      _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");

      if (GLOBAL_STATE.IsRoof())
      {
        _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
      }

      // These four assignments replace the captions given in the field initializers.
      LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
      TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
      VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
      FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
    }

    /// <summary>
    /// Uses the parameterless constructor, not the two-argument one, so building the floor instance
    /// does not call GetFloorInfo again. It sets FloorFrame icons for every node, floor captions,
    /// visibility, and a "Floor" prefix on most preview keys.
    /// </summary>
    public static TreeNodesInfoVM GetFloorInfo()
    {
      var res = new TreeNodesInfoVM();
      res.Ft = FrameHostType.FloorFrame;
      // Wood is what makes GetPreviewImage choose the "Floor" prefix for this instance, together
      // with the non-wall Ft set on the line above.
      res.Ct = Config.ConfigurationType.Wood;
      res.CommonSettings.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
      res.WallFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
      res.WindowFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
      res.DoorFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
      res.OpeningFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
      res.LConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
      res.TConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
      res.FConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
      res.VConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
      res.Ridge.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
      res.Nogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
      res.Nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
      res.VerticalNogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
      res.Brace.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
      res.HorAdditionalElements.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
      res.VerAdditionalElements.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
      res.CutOpenings.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
      res.DetailsOnHorElements.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
      res.DetailsOnStud.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
      res.VertHolesElements.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";
      // The common-settings preview key is set outright to "FloorWallFrame" and is not in the
      // prefix list below.
      res.CommonSettings.PreviewResourceImage = "FloorWallFrame";
      res.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
      res.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
      res.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
      res.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
      res.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
      // Floors show window framing and the ridge node but hide door framing and the L, T and V
      // connection nodes.
      res.WindowFraming.IsVisible = true;
      res.DoorFraming.IsVisible = false;
      res.Ridge.IsVisible = true;
      res.LConnection.IsVisible = false;
      res.TConnection.IsVisible = false;
      res.VConnection.IsVisible = false;
      res.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
      // Each listed preview key gets "Floor" prepended to the value it already has, e.g. a key
      // "Nogging" becomes "FloorNogging". This works only because the instance is fresh. Prefixing
      // a key that was already prefixed would give "FloorFloor...".
      string fl = "Floor";
      res.WallFraming.PreviewResourceImage = fl + res.WallFraming.PreviewResourceImage;
      res.WindowFraming.PreviewResourceImage = fl + res.WindowFraming.PreviewResourceImage;
      res.DoorFraming.PreviewResourceImage = fl + res.DoorFraming.PreviewResourceImage;
      res.OpeningFraming.PreviewResourceImage = fl + res.OpeningFraming.PreviewResourceImage;
      res.LConnection.PreviewResourceImage = fl + res.LConnection.PreviewResourceImage;
      res.TConnection.PreviewResourceImage = fl + res.TConnection.PreviewResourceImage;
      res.FConnection.PreviewResourceImage = fl + res.FConnection.PreviewResourceImage;
      res.VConnection.PreviewResourceImage = fl + res.VConnection.PreviewResourceImage;
      res.Ridge.PreviewResourceImage = fl + res.Ridge.PreviewResourceImage;
      res.Nogging.PreviewResourceImage = fl + res.Nogging.PreviewResourceImage;
      res.Nogging2.PreviewResourceImage = fl + res.Nogging2.PreviewResourceImage;
      res.VerticalNogging.PreviewResourceImage = fl + res.VerticalNogging.PreviewResourceImage;
      // Brace's preview key is assigned its own value, so it keeps its unprefixed key.
      res.Brace.PreviewResourceImage = res.Brace.PreviewResourceImage;
      
      return res;
    }
    /// <summary>
    /// Base for the siding family. It starts from a wall-frame instance built through the
    /// two-argument constructor, so the floor block there never runs. Log icons, log preview keys
    /// and log visibility are then applied on top.
    /// </summary>
    public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
    {
      var res = new TreeNodesInfoVM(FrameHostType.WallFrame);
      // WoodLog maps to the "Log" prefix in GetPreviewImage.
      res.Ct = Config.ConfigurationType.WoodLog;
      res.CommonSettings.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
      res.CommonSettings.PreviewResourceImage = "LogWallFrame";
      res.WallFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
      res.WindowFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
      res.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
      res.DoorFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
      res.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
      res.OpeningFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
      res.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
      res.LConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
      res.TConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
      res.FConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
      res.VConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
      res.Ridge.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
      res.Nogging.PreviewResourceImage = "LogOpeningFrame";
      res.Nogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
      res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
      res.Nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
      res.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
      res.VerticalNogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
      // This caption is a fixed English literal, not a localized string. GetSidingInfo replaces
      // it.
      res.Nogging.DisplayName = "Wood Log";
      res.Brace.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
      // Logs hide brace, ridge and every detail/hole node, and show all four connection types plus
      // the horizontal additional elements.
      res.Brace.IsVisible = false;
      res.Ridge.IsVisible = false;
      res.LConnection.IsVisible = true;
      res.TConnection.IsVisible = true;
      res.VConnection.IsVisible = true;
      res.FConnection.IsVisible = true;
      res.CutOpenings.IsVisible = false;
      res.HorAdditionalElements.IsVisible = true;
      res.DetailsOnStud.IsVisible = false;
      res.VerAdditionalElements.IsVisible = false;
      res.VertHolesElements.IsVisible = false;
      res.DetailsOnHorElements.IsVisible = false;
      // Replaces the "LogOpeningFrame" key assigned to DoorFraming a few lines above; the later
      // assignment is the one that stays.
      res.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
      res.LConnection.PreviewResourceImage = "LogOpeningFrame";
      res.TConnection.PreviewResourceImage = "LogOpeningFrame";
      res.FConnection.PreviewResourceImage = "LogOpeningFrame";
      res.VConnection.PreviewResourceImage = "LogOpeningFrame";
      // Overrides the log nogging icon set above, so Nogging2 ends with the generic tree nogging
      // image.
      res.Nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png"; 
      return res;
    }
    /// <summary>
    /// Builds on a wall-frame instance and takes Ct from cf as given. If cf is not one of the types
    /// GetPreviewImage recognizes, the preview prefix is empty.
    /// </summary>
    public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
    {
      var res = new TreeNodesInfoVM(FrameHostType.WallFrame);
      res.Ct = cf;
      res.CommonSettings.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
      res.CommonSettings.PreviewResourceImage = "NailerWallFrame";
      res.WallFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
      res.WindowFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
      res.DoorFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
      res.OpeningFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
      res.LConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
      res.TConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
      res.FConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
      res.VConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
      res.Ridge.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
      res.Nogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
      res.Nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
      res.VerticalNogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
      res.Brace.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
      res.Brace.IsVisible = false; 
      // With the concrete tool active and OPEN_ALL_TREE off, horizontal nogging is hidden. In
      // every other case it is shown.
      res.Nogging.IsVisible = IsHorizontalNoggingVisible(res.Ct);
      res.Nogging2.IsVisible = true; 
      // TConnection is hidden here and shown again at the end of the method, so it finishes
      // visible.
      res.TConnection.IsVisible = false;
      res.DetailsOnStud.IsVisible = false;
      res.CutOpenings.IsVisible = false;
      res.HorAdditionalElements.IsVisible = true;
      res.VerAdditionalElements.IsVisible = false;
      res.VertHolesElements.IsVisible = false;
      res.DetailsOnHorElements.IsVisible = false;
      res.TConnection.IsVisible = true;
      return res;
    }
    /// <summary>
    /// Applies vertical-siding preview keys and icons on top of the full siding result, including
    /// the floor branch there when ft is not WallFrame.
    /// </summary>
    public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
    {
      TreeNodesInfoVM res = GetSidingInfo(ft);
      // VerticalSiding maps to the "VerticalSiding" prefix in GetPreviewImage.
      res.Ct = Config.ConfigurationType.VerticalSiding;
      res.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
      res.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
      res.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
      res.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
      res.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
      res.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
      res.Nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png"; 
      res.Nogging.PreviewResourceImage = "LogOpeningFrame";
      res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
      // Two icons are assigned to VerticalNogging in a row; the second, VerticalNoging.png, is the
      // one that remains.
      res.VerticalNogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
      res.VerticalNogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
      // The common-settings node uses the same vertical nogging image as VerticalNogging.
      res.CommonSettings.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
      return res;
    }

    /// <summary>
    /// Starts from the log setup and changes Ct to Siding, which shares the "Log" preview prefix.
    /// Non-wall hosts get a full flooring restyle; walls get siding keys and icons. Both paths then
    /// pass through a shared visibility block that has the final say.
    /// </summary>
    public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
    {
      var res = GetLogInfo(ft);
      res.Ct = Config.ConfigurationType.Siding;
      res.CommonSettings.PreviewResourceImage = "SidingWallFrame";
      // If the localized lookup finds nothing, the fallback "Horizontal Siding" is used, unlike
      // the empty fallbacks elsewhere.
      res.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
      res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");
      // Floors become flooring: Floor_Flooring icons, flooring captions on the three nogging
      // nodes, door and most connections hidden. The additional-element and cut-opening icons are
      // taken from the FloorFrame folder.
      if (ft != FrameHostType.WallFrame)
      {
        res.CommonSettings.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Common_Settings.png";
        res.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
        res.WallFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Wall_Framing.png";
        res.WindowFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Window_Framing.png";
        res.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
        res.DoorFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Door_Framing.png";
        res.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
        res.OpeningFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Opening_Framing.png";
        res.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
        res.LConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\L_Connections.png";
        res.TConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\T_Connections.png";
        res.FConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Free_End_Connection.png";
        res.VConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\V_Connections.png";
        res.Ridge.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Ridge.png";
        res.Nogging.PreviewResourceImage = "LogOpeningFrame";
        // On floors both horizontal nogging nodes show the flooring common-settings image.
        res.Nogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Common_Settings.png";
        res.Nogging2.PreviewResourceImage = "LogOpeningFrame";
        res.Nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Common_Settings.png"; 
        res.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
        res.VerticalNogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\FLFlooring.png";
        res.Nogging2.DisplayName = "Flooring";
        res.Brace.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Flooring\\Bracing.png"; 
        res.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
        res.WallFraming.IsVisible = true;
        res.WindowFraming.IsVisible = true;
        res.DoorFraming.IsVisible = false;
        res.LConnection.IsVisible = false;
        res.FConnection.IsVisible = true;
        // The Ridge and Brace values set inside this branch are recomputed after the branch.
        // Brace's false here is replaced by IsBraceVisible.
        res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
        res.VConnection.IsVisible = false;
        res.TConnection.IsVisible = false; 
        res.Nogging2.IsVisible = true;
        res.Brace.IsVisible = false;
        res.VerticalNogging.IsVisible = true;
        res.Nogging.IsVisible = IsHorizontalNoggingVisible(res.Ct);
        // The lookup keys here are spelled "glocalCaption..." and must match the resource keys
        // exactly as written.
        res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
        res.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
        res.VerAdditionalElements.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
        res.HorAdditionalElements.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
        res.CutOpenings.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
      }
      else
      {
        // Walls use vertical-siding preview keys and icons for VerticalNogging and keep the L, F
        // and T connections visible. Of the two VerticalNogging icons assigned in this branch, the
        // second remains.
        res.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
        res.VerticalNogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
        res.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
        res.Nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png"; 
        res.VerticalNogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png"; 
        res.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
        res.LConnection.PreviewResourceImage = "LogOpeningFrame";
        res.TConnection.PreviewResourceImage = "LogOpeningFrame";
        res.FConnection.PreviewResourceImage = "LogOpeningFrame";
        res.VConnection.PreviewResourceImage = "LogOpeningFrame";
        res.LConnection.IsVisible = true;
        res.FConnection.IsVisible = true;
        res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
        res.TConnection.IsVisible = true;

      }
      // These settings apply to both hosts and run last, so they override anything the branches
      // set for these nodes. Cut openings and additional elements are shown; detail and
      // vertical-hole nodes are hidden.
      res.CutOpenings.IsVisible = true;
      res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
      res.HorAdditionalElements.IsVisible = true;
      res.VerAdditionalElements.IsVisible = true;
      // Brace visibility follows IsConcreteVisible. This replaces the false set by GetLogInfo and
      // by the floor branch.
      res.Brace.IsVisible = IsBraceVisible(res.Ct);
      res.DetailsOnStud.IsVisible = false;
      res.VertHolesElements.IsVisible = false; 
      res.DetailsOnHorElements.IsVisible = false;
      return res;
    }

    /// <summary>
    /// The ridge, brace and horizontal nogging checks all return whatever IsConcreteVisible gives,
    /// so the three rules currently always agree.
    /// </summary>
    static bool IsRidgeVisible(Config.ConfigurationType ct)
    {
      return IsConcreteVisible(); 
    }
    static bool IsBraceVisible(Config.ConfigurationType ct)
    {
      return IsConcreteVisible(); 
    }
    static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
    {
      return IsConcreteVisible(); 
    }

    /// <summary>
    /// True when the concrete tool is not active. If it is active, the result is true only when
    /// OPEN_ALL_TREE is set. For example, concrete tool on with the flag off gives false, which
    /// hides ridge, brace and (where applied) horizontal nogging.
    /// </summary>
    public static bool IsConcreteVisible()
    {
      return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
    }

    /// <summary>
    /// Builds on the siding result, changes Ct to Batting (preview prefix "Batten") and points
    /// every opening and connection preview at "BattenOpeningFrame". It then restyles floors as
    /// battens or walls as horizontal nailers.
    /// </summary>
    public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
    {
      var res = GetSidingInfo(ft);
      res.Ct = Config.ConfigurationType.Batting;
      res.CommonSettings.PreviewResourceImage = "SidingWallFrame";
      // This fixed English caption is replaced again in both branches below.
      res.Nogging.DisplayName = "Horizontal Siding";
      res.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
      res.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
      res.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
      res.Nogging.PreviewResourceImage = "BattenOpeningFrame";
      res.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
      res.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
      res.LConnection.PreviewResourceImage = "BattenOpeningFrame";
      res.TConnection.PreviewResourceImage = "BattenOpeningFrame";
      res.FConnection.PreviewResourceImage = "BattenOpeningFrame";
      res.VConnection.PreviewResourceImage = "BattenOpeningFrame";

      // Floors get Floor_Batten icons and "BattenFreeEnd" previews for the L, T and F connections.
      // They hide the L and T connections and Nogging2 and show the vertical node.
      if (ft != FrameHostType.WallFrame)
      {
        res.CommonSettings.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Common_Settings.png";
        res.WallFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Wall_Framing.png";
        res.WindowFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Window_Framing.png";
        res.DoorFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Door_Framing.png";
        res.OpeningFraming.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Opening_Framing.png";
        res.LConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\L_Connections.png";
        res.TConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\T_Connections.png";
        res.FConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Free_End_Connection.png";
        res.VConnection.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\V_Connections.png";
        res.Ridge.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Ridge.png";
        res.Nogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Noging.png";
        res.Nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Noging.png"; 
        res.VerticalNogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
        res.Brace.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Floor_Batten\\Bracing.png";
        res.CommonSettings.PreviewResourceImage = "BattenWallFrame";
        res.Nogging.DisplayName = "Batten";
        res.LConnection.PreviewResourceImage = "BattenFreeEnd";
        res.TConnection.PreviewResourceImage = "BattenFreeEnd";
        res.FConnection.PreviewResourceImage = "BattenFreeEnd";
        res.WallFraming.IsVisible = true;
        res.LConnection.IsVisible = false;
        res.FConnection.IsVisible = true;
        res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
        res.TConnection.IsVisible = false;
        res.Nogging2.IsVisible = false;
        res.VerticalNogging.IsVisible = true;
      }
      else
      {
        // Walls get the horizontal-nailer captions and icons. Nogging's icon is assigned twice;
        // the HorizontalNailer image is the one that remains.
        res.VerticalNogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
        res.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
        res.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
        res.Nogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
        res.Nogging.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
        res.CommonSettings.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
        res.Nogging2.ResourceImage = "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png"; 
        res.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
        res.LConnection.IsVisible = true;
        res.FConnection.IsVisible = true;
        res.Ridge.IsVisible = IsRidgeVisible(res.Ct);
      }
      // Runs for both hosts and replaces the vertical-siding or flooring caption that
      // GetSidingInfo put on this node.
      res.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
      return res;
    }
    /// <summary>
    /// Copies Ct, Ft and every node reference onto the target, so afterwards both instances refer
    /// to the same node objects. A null target is ignored.
    /// </summary>
    public void SetTo(TreeNodesInfoVM TreeInfo)
    {
      if (TreeInfo != null)
      {
        TreeInfo.Ct = Ct;
        TreeInfo.Ft = Ft;
        TreeInfo.CommonSettings = CommonSettings;
        TreeInfo.WallFraming = WallFraming;
        TreeInfo.WindowFraming = WindowFraming;
        TreeInfo.DoorFraming = DoorFraming;
        TreeInfo.OpeningFraming = OpeningFraming;
        TreeInfo.LConnection = LConnection;
        TreeInfo.TConnection = TConnection;
        TreeInfo.FConnection = FConnection;
        TreeInfo.VConnection = VConnection;
        TreeInfo.Ridge = Ridge;
        TreeInfo.Nogging = Nogging;
        TreeInfo.Nogging2 = Nogging2;
        TreeInfo.VerticalNogging = VerticalNogging;
        TreeInfo.Brace = Brace;
        TreeInfo.CutOpenings = CutOpenings;
        TreeInfo.HorAdditionalElements = HorAdditionalElements;
        TreeInfo.VerAdditionalElements = VerAdditionalElements;
        TreeInfo.VertHolesElements = VertHolesElements;
        TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
        TreeInfo.DetailsOnStud = DetailsOnStud; 
      }
    }

    /// <summary>
    /// Applies each descriptor to the first tab whose TAG matches a fixed string. A missing tag
    /// leaves nothing to update. Each lookup has its own try, so a failure on one tag does not stop
    /// the others. If TreeTabs is null, every lookup throws and is swallowed, and nothing changes.
    /// </summary>
    internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
    {
      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
      }
      catch
      {
      }


      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
      }
      catch
      {
      }
      // "Bridging" and "Bridging2" tabs receive the same Nogging and Nogging2 descriptors as the
      // "Nogging" and "Nogging2" tabs, so a tree using either naming gets the same caption, icon
      // and visibility.
      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
      }
      catch
      {
      }
      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
      }
      catch
      {
      }
      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
      }
      catch
      {
      }
      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
      }
      catch
      {
      }
      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
      }
      catch
      {
      }
      try
      {
        // The tab tag here is "VerHoleElements", while the descriptor is VertHolesElements. A tab
        // must use this exact spelling to be matched.
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
      }
      catch
      {
      }

      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
      }
      catch
      {
      }
      try
      {
        SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Copies the caption into Name and the icon URI into ImageResourceName. A null node does
    /// nothing. A null descriptor throws before anything is assigned, and the exception is
    /// swallowed.
    /// </summary>
    void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
    {
      try
      {
        if (realNode != null)
        {
          realNode.Name = nodeInfo.DisplayName;
          realNode.ImageResourceName = nodeInfo.ResourceImage;
          // With OPEN_ALL_TREE set, tab visibility is left as it is, so every node the tree
          // already shows stays shown.
          if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
          {
            realNode.IsVisible = nodeInfo.IsVisible;
          }
        }
      }
      catch
      {
          
      }
    }

    /// <summary>
    /// Returns a preview resource key made of a configuration prefix plus a fixed suffix chosen by
    /// the tab tag and stud type. For example, Ct=Batting, tag "WindowFraming" and KingStud give
    /// "BattenWindowFraming_King_Studs". Stud types with no case fall back to the node's stored
    /// preview key.
    /// </summary>
    public string GetPreviewImage(string tag, StudType studType)
    {
      // Stays empty for a wall Wood setup and for any configuration type not listed below, so the
      // suffix alone becomes the key.
      string PreviewTypeName = "";
      switch (Ct)
      {
        case Config.ConfigurationType.VerticalSiding:
          PreviewTypeName = "VerticalSiding";
          break;
        case Config.ConfigurationType.WoodLog:
        case Config.ConfigurationType.Siding:
          PreviewTypeName = "Log";
          break;
        case Config.ConfigurationType.Batting:
          PreviewTypeName = "Batten";
          break;
        // Wood gets "Floor" only for non-wall hosts. GetFloorInfo sets Wood with FloorFrame, so
        // tag "Nogging" with NoggingStud gives "FloorNogging".
        case Config.ConfigurationType.Wood:
          if (Ft != FrameHostType.WallFrame)
          {
            PreviewTypeName = "Floor";
          }

          break;
        default:
          break;
      }

      try
      {
        switch (tag)
        {
          // Opening and window framing share one set of keys, all built on "WindowFraming_...".
          case "OpeningFraming":
          case "WindowFraming":
            switch (studType)
            {
              case StudType.HeaderStud:
              case StudType.TopSupportHeaderStud:
                return PreviewTypeName + "WindowFraming_Header";
              case StudType.KingStud:
                return PreviewTypeName + "WindowFraming_King_Studs";
              case StudType.SillStud:
                return PreviewTypeName + "WindowFraming_Sill";
              case StudType.TrimmerStud:
                return PreviewTypeName + "WindowFraming_Trimmer_Studs";
              case StudType.TopTrimmerStud:
                return PreviewTypeName + "WindowFraming_Top_Trimmer_Studs";
              case StudType.BottomCripleStud:
                return PreviewTypeName + "WindowFraming_Bottom_Cripple_Studs";
              case StudType.TopCrippleStud:
                return PreviewTypeName + "WindowFraming_Top_Cripple_Studs";
              case StudType.BottomTrimmerStud:
                return PreviewTypeName + "WindowFraming_Bottom_Trimmer_Studs";
              // The fallback returns the stored key as it is, without the prefix, because the
              // factories already wrote configuration-specific keys into it.
              default:
                return WindowFraming.PreviewResourceImage;
                            }
          case "DoorFraming":
            switch (studType)
            {
              case StudType.HeaderStud:
              case StudType.TopSupportHeaderStud:
                return PreviewTypeName + "DoorFraming_Header";
              case StudType.KingStud:
                return PreviewTypeName + "DoorFraming_King_Studs";
              // Door sills share the window sill image. Door framing has no bottom cripple or
              // bottom trimmer case, so those stud types fall back to DoorFraming's stored key.
              case StudType.SillStud:
                return PreviewTypeName + "WindowFraming_Sill";
              case StudType.TrimmerStud:
                return PreviewTypeName + "DoorFraming_Trimmer_Studs";
              case StudType.TopTrimmerStud:
                return PreviewTypeName + "DoorFraming_Top_Trimmer_Studs";
              case StudType.TopCrippleStud:
                return PreviewTypeName + "DoorFraming_Top_Cripple_Studs";
              default:
                return DoorFraming.PreviewResourceImage;
            }

          // Any other tag, including null, chooses the key by stud type alone, except for bottom
          // plates and nogging studs, which also use the tag.
          default:
            switch (studType)
            {
              case StudType.TopStud:
                return PreviewTypeName + "WallFraming_Top_Plate";
              case StudType.BottomStud:
                // Bottom plates check the tag a second time. "Bottom_Plate_Cut" and
                // "Bottom_Plate__Not_Cut" (with a double underscore) give their own images; any
                // other tag gives the plain bottom-plate image.
                switch (tag)
                {
                  case "Bottom_Plate_Cut":
                    return PreviewTypeName + "WallFraming_Bottom_Plate_Cut";
                  case "Bottom_Plate__Not_Cut":
                    return PreviewTypeName + "WallFraming_Bottom_Plate__Not_Cut";
                  default:
                    return PreviewTypeName + "WallFraming_Bottom_Plate";
                }

                // Nogging studs use the tag itself as the suffix, so the tag must match an image
                // name, e.g. prefix "Log" and tag "Nogging" give "LogNogging".
                case StudType.NoggingStud:
                  return PreviewTypeName + tag;
              case StudType.VerticalStud:
                return PreviewTypeName + "WallFraming_Vertical_Stud"; 
              // Unlisted stud types in the general branch fall back to the prefixed "OpeningFrame"
              // key, e.g. "BattenOpeningFrame".
              default:
                return PreviewTypeName + "OpeningFrame";
            }
        }
      }
      catch
      {
        
      }

      // Every path through the switch returns, so this is reached only when something inside the
      // try throws.
      return OpeningFraming.PreviewResourceImage;
    }

    /// <summary>
    /// Relabels every rule provider in the tabs, and the nested providers of double-tab opening
    /// providers, from StudTypeUtilities using the current Ct and the given material. Each name is
    /// assigned before any suffix is added, so calling this again does not stack suffixes.
    /// </summary>
    public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
    {
      try
      {
        // Each tab has its own try, so an exception ends the relabeling of that tab's remaining
        // providers but the next tab is still processed.
        if (treeTabs != null)
          foreach (var tab in treeTabs)
          {
            try
            {
              // Null tabs and tabs without providers are skipped. So are the detail, vertical-hole
              // and horizontal additional-element tabs, whose names stay as they are.
              if (tab != null && tab.RuleParamProvider != null && tab.TAG != "DetailsOnHorElements" && tab.TAG != "VerHoleElements" &&
                 tab.TAG != "DetailsOnStud" && tab.TAG != "HorAdditionalElements")
              {
                foreach (var provider in tab.RuleParamProvider)
                {
                  // Providers tagged "CustomDisplayName" keep their name and are not searched for
                  // nested providers.
                  if (provider.TAG != "CustomDisplayName")
                  {
                    // These three custom tags keep their own names. The nested walk below still
                    // runs for them if they are double-tab opening providers.
                    if (provider.TAG != "CustomHeaderSill" && provider.TAG != "JoinedOpeningBottomTrimmer" && provider.TAG != "JoinedTrimmerCustomType")
                    {
                      // GroupName serves as the fallback when no stud-type name is available.
                      provider.DisplayName = GetTabName(Ct, provider.TAG, provider.GroupName, provider.StudsType, mt);
                      // Nogging providers get the Roman-numeral form of their Index appended, and
                      // nogging blocks get their index string. The suffix is added with no
                      // separator. The two checks are independent, so a provider matching both
                      // would get both suffixes.
                      if (provider is NoggingInfoVM)
                        provider.DisplayName += (provider as NoggingInfoVM).GetRomanNumberFromIndex((provider as NoggingInfoVM).Index);

                      if (provider is NoggingBlockVm)
                        provider.DisplayName += (provider as NoggingBlockVm).GetIndexString();
                    }

                    // Double-tab opening providers hold further providers in rule-parameter
                    // values. This walk is guarded separately, so a failure here does not stop the
                    // outer loop.
                    if (provider is DoubleTabOpeningRuleParameterProviderBase)
                    {
                      try
                      {
                        foreach (var param in (provider as DoubleTabOpeningRuleParameterProviderBase).RuleParameters)
                        {
                          // Only parameter values that are provider collections of this exact type
                          // are walked; other values are skipped.
                          if (param.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> collectionProvider)
                          {
                            foreach (var item in collectionProvider)
                            {
                              // The nested filter skips only "CustomHeaderSill" and
                              // "CustomDisplayName", so the two joined-trimmer tags that are
                              // skipped at the outer level are renamed here.
                              if (item != null && item.TAG != "CustomHeaderSill" && item.TAG != "CustomDisplayName")
                              {
                                item.DisplayName = GetTabName(Ct, item.TAG, item.GroupName, item.StudsType, mt);
                                if (item is NoggingInfoVM)
                                  item.DisplayName += (item as NoggingInfoVM).GetRomanNumberFromIndex((item as NoggingInfoVM).Index);
                                
                                if (item is NoggingBlockVm)
                                  item.DisplayName += (item as NoggingBlockVm).GetIndexString();
                              }
                            }
                          }
                        }
                      }
                      catch
                      {
                        
                      }
                    }
                  }
                }
              }
            }
            catch {}
          }
      }
      catch
      {
        
      }
    }

    /// <summary>
    /// Asks StudTypeUtilities for a name only when the stud type is valid. A blank name, an INVALID
    /// stud type or any exception all fall through to defaultValue. For example, st=INVALID returns
    /// the provider's GroupName unchanged.
    /// </summary>
    string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
    {
      try
      {
        if (st != StudType.INVALID)
        {
          var name = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
          // Whitespace-only names count as blank, so a name of spaces falls back to defaultValue.
          if (!string.IsNullOrWhiteSpace(name))
            return name; 
        }
      }
      catch
      {
        
      }
      return defaultValue;
    }
  }
}
