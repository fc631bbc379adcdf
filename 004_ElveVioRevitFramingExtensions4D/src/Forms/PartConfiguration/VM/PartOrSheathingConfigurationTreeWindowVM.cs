/*
 * Builds the data behind a configuration tree window for either a part or a sheathing settings
 * object, and keeps the tabs' images in step with the settings. The constructor adopts the given
 * settings object, or a fresh default one, and subscribes to its property changes. It then fills
 * the inherited TreeNodes collection through one of two builder methods, chosen by the runtime
 * type of the settings. Each tree node wraps a collection of tab providers, and each tab is bound
 * to one sub-object of the same settings instance, so edits made in any tab change the shared
 * settings object. Every property change, and one call at the end of construction, runs a
 * reflection pass that asks each tab to refresh its images from the current settings.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ElveVio.Repository.Configuration;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using ElveVio.Revit.WPFStyles.ObservableCollections;
using ElveVio.SplitExtentions;
using ElveVio.Utilities.ErrorLogUtils;
using Tallenex = Ac;
namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// T must be a reference type with a parameterless constructor, so the field initializer below
    /// can create a default instance. The tree is only filled when the instance is a
    /// PartConfigurationVM or a SheathingConfigurationVM; for any other T the constructor adds none
    /// of these nodes.
    /// </summary>
    public class PartOrSheathingConfigurationTreeWindowVM<T> : TreeWindowVM where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
    {
        private WPF_DOC_HACk _RDOC;
        /// <summary>
        /// Plain get/set over the backing field below; nothing else in this class reads or writes
        /// it.
        /// </summary>
        public WPF_DOC_HACk RDOC
        {
            get { return _RDOC; }
            set { _RDOC = value; }
        }
        /// <summary>
        /// Settings object that every tab and node binds to. Assigning a new value only swaps the
        /// reference. The tree is not rebuilt and the PropertyChanged subscription stays on the old
        /// object, yet the image refresh pass reads this property, so later refreshes pass the new
        /// object to tabs still bound to the old one.
        /// </summary>
        public T SAS
        {
            get { 
				return _sas;
			}
			set { 
				_sas = value;
			}
        }

        /// <summary>
        /// Field initializers run before the constructor body, so a default instance already exists
        /// when the constructor decides whether to keep it.
        /// </summary>
        private T _sas = new T();



        

        /// <summary>
        /// The optional argument allows construction with no settings; the default instance from
        /// the field initializer is then used.
        /// </summary>
        public PartOrSheathingConfigurationTreeWindowVM(T sas = null)
        {
            // A null argument keeps the default created by new T(); a non-null argument replaces
            // it, and that default is simply dropped.
            _sas = sas ?? _sas;
            // Change notification is optional. Settings that do not implement
            // INotifyPropertyChanged still get a tree, but tab images are refreshed only once, at
            // the end of InitTabs.
            var notifyPropChange = _sas as INotifyPropertyChanged;
            if (notifyPropChange != null)
            {
                notifyPropChange.PropertyChanged += SettingsChangeed;
            }
            // Must run after _sas is settled, because both builders bind every tab and node to
            // sub-objects of this exact instance.
            InitTabs();
        }

        /// <summary>
        /// Base pack URI folder for tree node icons in the part configuration. Callers append a
        /// file name such as "SheathingDimensionsTree.png". Two checks give four folders: floor
        /// host with steel tool gives ImagesFloorMetal, floor host otherwise gives ImagesFloorWood,
        /// any other host with steel tool gives ImagesM, and the rest give Images, all under
        /// NonSheathingParts.
        /// </summary>
        private string TreeImagesBasePathPartConf
        {
            get
            {
                // The host type is checked first, so the steel check only picks between the two
                // folders within each host branch.
                if (GLOBAL_STATE.FRAME_HOST_TYPE == OPENING_HOST_TYPE.FLOOR)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal\Tree\";
                    }
                    return @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood\Tree\";
                }
                // Reached for every host type other than FLOOR, so walls and any other host share
                // these two folders.
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM\Tree\";
                }
                return @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tree\";
            }
        }
        /// <summary>
        /// Same four-way choice as TreeImagesBasePathPartConf, but the folders sit directly under
        /// Resources rather than under NonSheathingParts. For example, a floor host with a wood
        /// tool gives ...\Resources\ImagesFloorWood\Tree\.
        /// </summary>
        private string TreeImagesBasePathSheathingConf
        {
            get
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE == OPENING_HOST_TYPE.FLOOR)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal\Tree\";
                    }
                    return @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood\Tree\";
                }
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM\Tree\";
                }
                return @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tree\";
            }
        }

        /// <summary>
        /// Chooses the tree builder from the runtime type of _sas and then runs the first image
        /// refresh. The whole body is inside one try block, so an exception in a builder is logged
        /// and the window keeps whatever nodes were added before the failure.
        /// </summary>
        private void InitTabs()
        {
            // The L, V and T connection nodes and the free start/end tabs all get this flag. It
            // starts true and is cleared only for floor hosts.
            bool isVisibleTreeOrTab = true;
            try
            {
                // Example: with a FLOOR host and OPEN_ALL_TREE false, the flag becomes false and
                // those connection items are hidden. With OPEN_ALL_TREE true they stay visible for
                // floors too.
                if (GLOBAL_STATE.FRAME_HOST_TYPE == OPENING_HOST_TYPE.FLOOR && !GLOBAL_SETTINGS.OPEN_ALL_TREE)
                {
                    isVisibleTreeOrTab = false;
                }
                

                // Soft casts: an object that is not a PartConfigurationVM yields null and skips
                // this builder without an exception.
                PartConfigurationVM sasPart = _sas as PartConfigurationVM;

                if (sasPart != null)
                {
                    InitTabsPartConfiguration(sasPart, isVisibleTreeOrTab);
                }


                // Checked on its own rather than in an else branch. Both builders run only if the
                // object passes both casts, and then both sets of nodes are appended to the same
                // TreeNodes.
                SheathingConfigurationVM sasSheathing = _sas as SheathingConfigurationVM;

                if (sasSheathing != null)
                {
                    InitTabsSheathingConfiguration(sasSheathing, isVisibleTreeOrTab);
                }

                // Runs once after the nodes exist, so tabs show images that match the starting
                // settings even before any property changes. The null sender and arguments are
                // never read by the handler.
                SettingsChangeed(null, null);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the constructor still completes with a
                // partly built or empty tree.
                ErrorLogger.LogError(ex);
            }
        }

        

        /// <summary>
        /// Appends the part configuration nodes to TreeNodes in a fixed order: dimensions, layout,
        /// division profile, mark, opening, L, V, free end, T, and CNC nailing. Each node follows
        /// the same pattern. Tab providers are created and bound to a settings sub-object,
        /// collected in an ObservableCollectionEx, and wrapped in a TreeViewNodeProvider. That node
        /// gets a caption, a key, an icon from TreeImagesBasePathPartConf and its own Data. Most
        /// tabs are the generic provider, built from two string keys, a caption and a pack URI
        /// folder of tab images.
        /// </summary>
        private void InitTabsPartConfiguration(PartConfigurationVM sas, bool isVisibleTreeOrTab)
        {
            // display attributes like minimum and maximum
            sas.InitDisplayAttributes();


            //  Sheating Dimension tree
            GenericMouseMoveChangeImageTabProviderBase tab1 =
                new GenericMouseMoveChangeImageTabProviderBase("SheathingDimensionsTree_Tab1",
                    Tallenex.Mui.Localization.GetString("globalCaptionPartDimensions"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheatingDimensions\",
                    "SheathingDimensionsTree_Tab1");
            // The tab and its node below both hold the same SheatingDimensionSettings instance, so
            // they always show the same data.
            tab1.Data = sas.SheatingDimensionSettings;

            // The node caption is looked up again with the same key used for the tab caption
            // above.
            string name = Tallenex.Mui.Localization.GetString("globalCaptionPartDimensions");
            ObservableCollectionEx<ITreeViewTabProvider> tab =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            tab.Add(tab1);
            TreeViewNodeProvider tvNode = new TreeViewNodeProvider(name, tab, "SheatingDimensions");
            
            // The icon path is read from the property at this moment, so it reflects the host type
            // and steel flag current while the tree is being built.
            tvNode.ImageResourceName = TreeImagesBasePathPartConf + "SheathingDimensionsTree.png";
            tvNode.Data = sas.SheatingDimensionSettings;
            TreeNodes.Add(tvNode);

            

            // Sheation Layout Tree
            GenericMouseMoveChangeImageTabProviderBase tab2 =
                new GenericMouseMoveChangeImageTabProviderBase("SheathingLayoutTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionPartLayout"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheathingLayout\",
                    "Sheathing_LayoutTree_Tab1");
            tab2.Data = sas.SheatingLayoutSettings;

            SplitSettingsTabProvider tab4 = new SplitSettingsTabProvider();
            // Makes sure SplitS exists before the split tab is bound to SplitSettings. The tab
            // then never sees a null SplitS, and the new object is stored on the settings
            // themselves, not only in the tab.
            if (sas.SplitSettings.SplitS == null)
            {
                sas.SplitSettings.SplitS = new SplitSettings();
            }
            tab4.Data = sas.SplitSettings;

            


            // The layout node holds two tabs, the generic layout tab first and the split settings
            // tab second; the order of the Add calls sets the tab order.
            name = Tallenex.Mui.Localization.GetString("globalCaptionPartLayout");
            ObservableCollectionEx<ITreeViewTabProvider> function2 =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            function2.Add(tab2);
            function2.Add(tab4);
           

            TreeViewNodeProvider node2 = new TreeViewNodeProvider(name, function2, "SheathingLayout");
            node2.ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png";
            node2.Data = sas.SheatingLayoutSettings;
            TreeNodes.Add(node2);

            
             
            // Built with the same caption, image folder and second key as the layout tab, but with
            // its own first key, and bound to the same SheatingLayoutSettings. The division
            // profile node therefore edits the same layout object as the layout node.
            GenericMouseMoveChangeImageTabProviderBase tab2D =
                new GenericMouseMoveChangeImageTabProviderBase("DivisionProfileSingleLayerTab",
                    FramingLocalizationUtils.GetString("globalCaptionPartLayout"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\SheathingLayout\",
                    "Sheathing_LayoutTree_Tab1");
            tab2D.Data = sas.SheatingLayoutSettings;

            name = Tallenex.Mui.Localization.GetString("globalCaptionDivisionProfile");
            ObservableCollectionEx<ITreeViewTabProvider> functionDivision =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            functionDivision.Add(tab2D);
            

            // Uses the layout icon file, since no separate division icon is referenced here.
            TreeViewNodeProvider nodeDivision = new TreeViewNodeProvider(name, functionDivision, "DivisionProfile");
            nodeDivision.ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png";
            nodeDivision.Data = sas.SheatingLayoutSettings;
            TreeNodes.Add(nodeDivision);

            
            //  Sheating Mark Setting tree
            GenericMouseMoveChangeImageTabProviderBase tab3 =
                new GenericMouseMoveChangeImageTabProviderBase("SheatingMarkTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionSheathingMark"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\Mark\",
                    "Sheathing_MarkTree_Tab1");
            // The mark tab edits SheatingMarkSettings as a whole; this part variant has no
            // inner/outer split.
            tab3.Data = sas.SheatingMarkSettings;

            

            name = Tallenex.Mui.Localization.GetString("globalCaptionSheathingMark");
            ObservableCollectionEx<ITreeViewTabProvider> evasTab =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            evasTab.Add(tab3);
            // The mark node also reuses the layout icon file, with only its Data and key differing
            // from the layout node.
            TreeViewNodeProvider evasNode = new TreeViewNodeProvider(name, evasTab, "SheathingMark");
            evasNode.ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png";
            evasNode.Data = sas.SheatingMarkSettings;
            TreeNodes.Add(evasNode);

            
            //  Sheating Opening Offset tree
            GenericMouseMoveChangeImageTabProviderBase tab5 =
                new GenericMouseMoveChangeImageTabProviderBase("AdditionalOpeningOffsetTabTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionOpening"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\Opening\",
                    "Sheathing_OpeningTree_Tab1");
            // Opening offsets are bound as one object, and the same instance becomes the node's
            // Data below.
            tab5.Data = sas.AdditionalOpeningOffsets;

            
            


            name = Tallenex.Mui.Localization.GetString("globalCaptionOpening");
            ObservableCollectionEx<ITreeViewTabProvider> evasTabOpening =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            evasTabOpening.Add(tab5);
            // Unlike the layout-family nodes, the opening node has its own icon file,
            // OpeningTree.png.
            TreeViewNodeProvider evasNodeOpening = new TreeViewNodeProvider(name, evasTabOpening, "Opening");
            evasNodeOpening.ImageResourceName = TreeImagesBasePathPartConf + "OpeningTree.png";
            evasNodeOpening.Data = sas.AdditionalOpeningOffsets;
            TreeNodes.Add(evasNodeOpening);

            
            // L Connection Settings
            GenericMouseMoveChangeImageTabProviderBase tab6 =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                    Tallenex.Mui.Localization.GetString("globalCaptionOuterCorner"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\L\Outer-Corner-Inner-Sheating\",
                    "LConnectionTree_Tab1");

            // The outer and inner corner tabs share the same first key and differ only in caption,
            // image folder and the sub-object they edit.
            tab6.Data = sas.LConnectionSettings.OuterCorner;

            GenericMouseMoveChangeImageTabProviderBase tab7 =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                    Tallenex.Mui.Localization.GetString("globalCaptionInnerInnerCorner"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\L\Inner-Corner-Inner-Sheating\",
                    "LConnectionTree_Tab2");
            tab7.Data = sas.LConnectionSettings.InnerCorner;

            var Cvnr = Tallenex.Mui.Localization.GetString("globalCaptionLConnection");
            var function71 = new ObservableCollectionEx<ITreeViewTabProvider>();
            // The inner corner tab is added before the outer one, so it comes first in the node
            // even though it was created second.
            function71.Add(tab7);
            function71.Add(tab6);
            

            TreeViewNodeProvider Vnode = new TreeViewNodeProvider(Cvnr, function71, "LOutterCornerInner");
            Vnode.ImageResourceName = TreeImagesBasePathPartConf + "LConnectionTree.png";
            Vnode.Data = sas.LConnectionSettings;
            // Only the node is hidden on floors without OPEN_ALL_TREE; the tabs inside it are
            // still built and bound.
            Vnode.IsVisible = isVisibleTreeOrTab;
            TreeNodes.Add(Vnode);

            //  V Connection Settings
            GenericMouseMoveChangeImageTabProviderBase tab8 =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                    Tallenex.Mui.Localization.GetString("globalCaptionOuterCorner"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\V\Outer-Corner-Inner-Sheating\",
                    "LConnectionTree_Tab1");
            // Mirrors the L block with V image folders and the VConnectionSettings corners. The
            // tab keys are the same ones the L tabs use.
            tab8.Data = sas.VConnectionSettings.OuterCorner;

            GenericMouseMoveChangeImageTabProviderBase tab9 =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                    Tallenex.Mui.Localization.GetString("globalCaptionInnerInnerCorner"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\V\Inner-Corner-Inner-Sheating\",
                    "LConnectionTree_Tab2");
            tab9.Data = sas.VConnectionSettings.InnerCorner;

            var Cvn = Tallenex.Mui.Localization.GetString("globalCaptionVConnectionTree");
            var function8 = new ObservableCollectionEx<ITreeViewTabProvider>();
            function8.Add(tab9);
            function8.Add(tab8);
            

            // Uses the same node key string as the L node; only the caption, icon and Data tell
            // them apart.
            TreeViewNodeProvider VVnode = new TreeViewNodeProvider(Cvn, function8, "LOutterCornerInner");
            VVnode.ImageResourceName = TreeImagesBasePathPartConf + "VConnectionTree.png";
            VVnode.Data = sas.VConnectionSettings;
            VVnode.IsVisible = isVisibleTreeOrTab;
            TreeNodes.Add(VVnode);




            //  F Connection Settings
            GenericMouseMoveChangeImageTabProviderBase tab0 =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                    Tallenex.Mui.Localization.GetString("globalCaptionStartEndConnection"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Start-End-Connection-Inner\",
                    "EndConnectionTree_Tab1");
            // The start/end tab is bound to a sub-object of FreeEndConnectionSettings, while the
            // node below holds the parent object.
            tab0.Data = sas.FreeEndConnectionSettings.StartEndConnectionSheatingSettings;
            // Here the flag hides one tab instead of the node. On floors without OPEN_ALL_TREE the
            // free end node stays visible and shows only the two free end tabs.
            tab0.IsVisible = isVisibleTreeOrTab;

            GenericMouseMoveChangeImageTabProviderBase tab2f =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer",
                    FramingLocalizationUtils.GetString("globalCaptionFreeEndStart"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Free-End-Outer-Inner\",
                    "EndConnectionTree_Tab3");
            tab2f.Data = sas.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings;
            

            GenericMouseMoveChangeImageTabProviderBase tab3f =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSingleSettingsTabSingleLayer",
                    Tallenex.Mui.Localization.GetString("globalCaptionFreeEndEnd"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\EndConnection\Free-End-End-Outer-Inner\",
                    "EndConnectionTree_Tab4");
            tab3f.Data = sas.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings;
            

           
            // The node caption key differs from every tab caption key used in this block.
            var Cfc = Tallenex.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            var function3 = new ObservableCollectionEx<ITreeViewTabProvider>();
            function3.Add(tab0);
            function3.Add(tab2f);
            function3.Add(tab3f);
            

            // This node has no IsVisible assignment, so it keeps whatever default
            // TreeViewNodeProvider gives.
            TreeViewNodeProvider node3 = new TreeViewNodeProvider(Cfc, function3, "FConnection");
            node3.ImageResourceName = TreeImagesBasePathPartConf + "EndConnectionTree.png";
            node3.Data = sas.FreeEndConnectionSettings;
            TreeNodes.Add(node3);

            
            
            //  T Connection Settings
            GenericMouseMoveChangeImageTabProviderBase tab1_t =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTabSingleLayer",
                    Tallenex.Mui.Localization.GetString("globalCaptionTConnection"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images\Tabs\T\",
                    "TConnectionTree_Tab1");
            // The T connection tab binds the whole TConnectionSettings object, the same object
            // given to the node.
            tab1_t.Data = sas.TConnectionSettings;

            var Ctc = Tallenex.Mui.Localization.GetString("globalCaptionTConnection");
            var function1 = new ObservableCollectionEx<ITreeViewTabProvider>();
            function1.Add(tab1_t);
            

            TreeViewNodeProvider node1 = new TreeViewNodeProvider(Ctc, function1, "TConnection");
            node1.ImageResourceName = TreeImagesBasePathPartConf + "TConnectionTree.png";
            node1.Data = sas.TConnectionSettings;
            // Hidden under the same floor rule as the L and V nodes.
            node1.IsVisible = isVisibleTreeOrTab;
            TreeNodes.Add(node1);

            // The CNC tab is a dedicated provider type rather than the generic one, and here it
            // gets a caption through DisplayName.
            var tabCnc = new CncNailingTab();
            tabCnc.DisplayName = Tallenex.Mui.Localization.GetString("globalCaptionPartCncNailing");
            tabCnc.Data = sas.CncNailingSettings;

            

            name = Tallenex.Mui.Localization.GetString("globalCaptionPartCncNailing");
            ObservableCollectionEx<ITreeViewTabProvider> tabTreeCnc =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            tabTreeCnc.Add(tabCnc);
            TreeViewNodeProvider evasTabTreeCnc = new TreeViewNodeProvider(name, tabTreeCnc, "SheathingCncNailing");
            evasTabTreeCnc.ImageResourceName = TreeImagesBasePathPartConf + "SheathingLayoutTree.png";
            // Node Data is the layout settings, while the tab inside edits CncNailingSettings.
            evasTabTreeCnc.Data = sas.SheatingLayoutSettings;
            // Visibility follows OPEN_ALL_TREE directly, without the host type check. Example: a
            // wall host with OPEN_ALL_TREE false still hides this node, while the L, V and T nodes
            // stay visible.
            evasTabTreeCnc.IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE;
            TreeNodes.Add(evasTabTreeCnc);
        }

        /// <summary>
        /// Sheathing counterpart of InitTabsPartConfiguration. It builds the same kinds of nodes in
        /// a similar order, but most tabs are dedicated provider types bound to separate
        /// InnerSheathing and OuterSheathing sub-objects. Display attributes are set up on each
        /// settings group first, and icons come from TreeImagesBasePathSheathingConf.
        /// </summary>
        private void InitTabsSheathingConfiguration(SheathingConfigurationVM sas, bool isVisibleTreeOrTab)
        {
            // display attributes like minimum and maximum
            sas.SheatingDimensionSettings.InitDisplayAttributes(false);

            // The L, V, T, free end, layout, mark and opening groups are prepared one by one here,
            // unlike the part variant's single InitDisplayAttributes call. The L and V calls pass
            // different flags.
            sas.LConnectionSettings.InitDisplayAttributes(false);
            sas.VConnectionSettings.InitDisplayAttributes(true);
            sas.TConnectionSettings.InitDisplayAttributes();
            sas.FreeEndConnectionSettings.InitDisplayAttributes();
            sas.SheatingLayoutSettings.InitDisplayAttributes();
            sas.SheatingMarkSettings.InitDisplayAttributes();
            sas.AdditionalOpeningOffsets.InitDisplayAttributes();

            //  Sheating Dimension tree
            SheatingDimensionsTabProvider tab1 = new SheatingDimensionsTabProvider();
            // The dimension tab and its node share the same SheatingDimensionSettings instance.
            tab1.Data = sas.SheatingDimensionSettings;

            string name = Tallenex.Mui.Localization.GetString("globalCaptionSheatingDimensions");
            ObservableCollectionEx<ITreeViewTabProvider> tab = new ObservableCollectionEx<ITreeViewTabProvider>();
            tab.Add(tab1);
            TreeViewNodeProvider tvNode = new TreeViewNodeProvider(name, tab, "SheatingDimensions");
            tvNode.ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingDimensionsTree.png";
            tvNode.Data = sas.SheatingDimensionSettings;
            TreeNodes.Add(tvNode);


            // Sheation Layout Tree
            SheatingLayoutInnerTabProvider tab2 = new SheatingLayoutInnerTabProvider();
            // Inner and outer layout tabs each edit their own half of SheatingLayoutSettings,
            // while the node below holds the parent object.
            tab2.Data = sas.SheatingLayoutSettings.InnerSheathing;

            SheatingLayoutOuterTabProvider tab3 = new SheatingLayoutOuterTabProvider();
            tab3.Data = sas.SheatingLayoutSettings.OuterSheathing;

            // The division profile tabs bind the same InnerSheathing and OuterSheathing objects as
            // the layout tabs, so both nodes edit one shared layout data set.
            DivisionProfileInnerTabProvider tabD2 = new DivisionProfileInnerTabProvider();
            tabD2.Data = sas.SheatingLayoutSettings.InnerSheathing;

            DivisionProfileOuterTabProvider tabD3 = new DivisionProfileOuterTabProvider();
            tabD3.Data = sas.SheatingLayoutSettings.OuterSheathing;



            name = Tallenex.Mui.Localization.GetString("globalCaptionSheathingLayout");
            ObservableCollectionEx<ITreeViewTabProvider> function2 =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            // Inner is added before outer; that order is the tab order inside the node.
            function2.Add(tab2);
            function2.Add(tab3);
           

            TreeViewNodeProvider node2 = new TreeViewNodeProvider(name, function2, "SheathingLayout");
            node2.ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png";
            node2.Data = sas.SheatingLayoutSettings;
            TreeNodes.Add(node2);

            name = Tallenex.Mui.Localization.GetString("globalCaptionDivisionProfile");
            ObservableCollectionEx<ITreeViewTabProvider> function2D =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            // The division profile node lists its tabs in the same inner-then-outer order.
            function2D.Add(tabD2);
            function2D.Add(tabD3);
            
             
            TreeViewNodeProvider nodeDivision = new TreeViewNodeProvider(name, function2D, "DivisionProfile");
            nodeDivision.ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png";
            nodeDivision.Data = sas.SheatingLayoutSettings;
            TreeNodes.Add(nodeDivision);

            


            //  Sheating Mark Setting tree
            SheatingMarkInnerTabProvider tab4 = new SheatingMarkInnerTabProvider();
            // Mark settings split into inner and outer halves, one tab each.
            tab4.Data = sas.SheatingMarkSettings.InnerSheathing;

            SheatingMarkOuterTabProvider tab5 = new SheatingMarkOuterTabProvider();
            tab5.Data = sas.SheatingMarkSettings.OuterSheathing;

            name = Tallenex.Mui.Localization.GetString("globalCaptionSheathingMark");
            ObservableCollectionEx<ITreeViewTabProvider> evasTab =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            evasTab.Add(tab4);
            evasTab.Add(tab5);
            TreeViewNodeProvider evasNode = new TreeViewNodeProvider(name, evasTab, "SheathingMark");
            evasNode.ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png";
            evasNode.Data = sas.SheatingMarkSettings;
            TreeNodes.Add(evasNode);


            //  Sheating Opening Offset tree
            AdditionalOpeningOffsetInnerTabProvider tab6 = new AdditionalOpeningOffsetInnerTabProvider();
            // Opening offsets split the same way; the node's Data below is the parent object.
            tab6.Data = sas.AdditionalOpeningOffsets.InnerSheathing;

            AdditionalOpeningOffsetOutterTabProvider tab7 = new AdditionalOpeningOffsetOutterTabProvider();
            tab7.Data = sas.AdditionalOpeningOffsets.OuterSheathing;


            name = Tallenex.Mui.Localization.GetString("globalCaptionOpening");
            ObservableCollectionEx<ITreeViewTabProvider> evasTabOpening =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            evasTabOpening.Add(tab6);
            evasTabOpening.Add(tab7);
            TreeViewNodeProvider evasNodeOpening = new TreeViewNodeProvider(name, evasTabOpening, "Opening");
            evasNodeOpening.ImageResourceName = TreeImagesBasePathSheathingConf + "OpeningTree.png";
            evasNodeOpening.Data = sas.AdditionalOpeningOffsets;
            TreeNodes.Add(evasNodeOpening);

            //  L Connection Settings
            LOutterCornerInnerTabProvider tab8_l = new LOutterCornerInnerTabProvider();
            // All four L tabs are created first but only added to the node further down. The T tab
            // in between is held until its own node is built later.
            tab8_l.Data = sas.LConnectionSettings.OuterCornerInnerSheatingSettings;

            LOuterCornerOuterTabProvider tab9 = new LOuterCornerOuterTabProvider();
            tab9.Data = sas.LConnectionSettings.OuterCornerOuterSheatingSettings;

            LInnerCornerOuterTabProvider tab7_lo = new LInnerCornerOuterTabProvider();
            tab7_lo.Data = sas.LConnectionSettings.InnerCornerOuterSheatingSettings;

            LInnerCornerInnerTabProvider tab8_li = new LInnerCornerInnerTabProvider();
            tab8_li.Data = sas.LConnectionSettings.InnerCornerInnerSheatingSettings;

            //  T Connection Settings
            ConnectionTabProvider tab1_t = new ConnectionTabProvider();
            // Binds TConnectionSettings.Settings, while the T node later gets the parent
            // TConnectionSettings.
            tab1_t.Data = sas.TConnectionSettings.Settings;

            var Cvnr = Tallenex.Mui.Localization.GetString("globalCaptionLConnection");
            var function8 = new ObservableCollectionEx<ITreeViewTabProvider>();
            // Tab order inside the node: outer-corner inner, inner-corner inner, outer-corner
            // outer, inner-corner outer, which is not the order the tabs were created in.
            function8.Add(tab8_l);
            function8.Add(tab8_li);
            function8.Add(tab9);
            function8.Add(tab7_lo);
            

            TreeViewNodeProvider Vnode = new TreeViewNodeProvider(Cvnr, function8, "LOutterCornerInner");
            Vnode.ImageResourceName = TreeImagesBasePathSheathingConf + "LConnectionTree.png";
            Vnode.Data = sas.LConnectionSettings;
            // Hidden on floors without OPEN_ALL_TREE; the tabs are still built and bound.
            Vnode.IsVisible = isVisibleTreeOrTab;
            TreeNodes.Add(Vnode);

            //  V Connection Settings
            GenericMouseMoveChangeImageTabProviderBase tab1v =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                    Tallenex.Mui.Localization.GetString("globalCaptionOuterInnerSheating"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\",
                    "LConnectionTree_Tab1");
            // These V tabs use the generic provider with image folders under
            // Resources\Images\Tabs\V. Those folders do not depend on the host type or steel flag,
            // unlike the node icons.
            tab1v.Data = sas.VConnectionSettings.OuterCornerInnerSheatingSettings;

            GenericMouseMoveChangeImageTabProviderBase tab3l =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                    Tallenex.Mui.Localization.GetString("globalCaptionOuterOutterSheating"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\",
                    "LConnectionTree_Tab3");
            tab3l.Data = sas.VConnectionSettings.OuterCornerOuterSheatingSettings;

            GenericMouseMoveChangeImageTabProviderBase tab4l =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                    Tallenex.Mui.Localization.GetString("globalCaptionInnerOuterSheating"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Outer-Sheating\",
                    "LConnectionTree_Tab4");
            tab4l.Data = sas.VConnectionSettings.InnerCornerOuterSheatingSettings;

            GenericMouseMoveChangeImageTabProviderBase tab2_ii =
                new GenericMouseMoveChangeImageTabProviderBase("PartConnectionSettingsTab",
                    Tallenex.Mui.Localization.GetString("globalCaptionInnerInnerSheating"),
                    @"pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\",
                    "LConnectionTree_Tab2");
            tab2_ii.Data = sas.VConnectionSettings.InnerCornerInnerSheatingSettings;

            var Cvn = Tallenex.Mui.Localization.GetString("globalCaptionVConnectionTree");
            var function4l = new ObservableCollectionEx<ITreeViewTabProvider>();
            // Tab order: outer-corner inner, inner-corner inner, outer-corner outer, inner-corner
            // outer, the same pattern as the L node.
            function4l.Add(tab1v);
            function4l.Add(tab2_ii);
            function4l.Add(tab3l);
            function4l.Add(tab4l);
           

            TreeViewNodeProvider VVnode = new TreeViewNodeProvider(Cvn, function4l, "LOutterCornerInner");
            VVnode.ImageResourceName = TreeImagesBasePathSheathingConf + "VConnectionTree.png";
            VVnode.Data = sas.VConnectionSettings;
            VVnode.IsVisible = isVisibleTreeOrTab;
            TreeNodes.Add(VVnode);




            //  F Connection Settings
            FreeStartEndInner tab0f = new FreeStartEndInner();
            // The inner and outer start/end tabs both get the visibility flag; the free end start
            // and end tabs below are always shown.
            tab0f.Data = sas.FreeEndConnectionSettings.StartEndConnectionInnerSheatingSettings;
            tab0f.IsVisible = isVisibleTreeOrTab;

            FreeStartEndOuter tab2fs = new FreeStartEndOuter();
            tab2fs.Data = sas.FreeEndConnectionSettings.StartEndConnectionOuterSheatingSettings;
            tab2fs.IsVisible = isVisibleTreeOrTab;

            // Example: on a floor without OPEN_ALL_TREE, the free end node shows only these last
            // two tabs.
            FreeEndStartTabProvider tab3f = new FreeEndStartTabProvider();
            tab3f.Data = sas.FreeEndConnectionSettings.FreeEndConnectionSheatingSettings;

            FreeEndEndTabProvider tab4f = new FreeEndEndTabProvider();
            tab4f.Data = sas.FreeEndConnectionSettings.FreeEndEndConnectionSheatingSettings;

            var Cfc = Tallenex.Mui.Localization.GetString("globalCaptionFreeEndConnection");
            var function3 = new ObservableCollectionEx<ITreeViewTabProvider>();
            function3.Add(tab0f);
            function3.Add(tab2fs);
            function3.Add(tab3f);
            function3.Add(tab4f);
           

            TreeViewNodeProvider node3 = new TreeViewNodeProvider(Cfc, function3, "FConnection");
            node3.ImageResourceName = TreeImagesBasePathSheathingConf + "EndConnectionTree.png";
            node3.Data = sas.FreeEndConnectionSettings;
            TreeNodes.Add(node3);

            // The T tab built earlier is wrapped here, so the T node comes after the free end node
            // in TreeNodes.
            var Ctc = Tallenex.Mui.Localization.GetString("globalCaptionTConnection");
            var function1t = new ObservableCollectionEx<ITreeViewTabProvider>();
            function1t.Add(tab1_t);
            

            TreeViewNodeProvider node1t = new TreeViewNodeProvider(Ctc, function1t, "TConnection");
            node1t.ImageResourceName = TreeImagesBasePathSheathingConf + "TConnectionTree.png";
            node1t.Data = sas.TConnectionSettings;
            node1t.IsVisible = isVisibleTreeOrTab;
            TreeNodes.Add(node1t);

            // Unlike the part variant, no DisplayName is assigned here.
            var tabCnc = new CncNailingTab();
            tabCnc.Data = sas.CncNailingSettings;

            name = Tallenex.Mui.Localization.GetString("globalCaptionSheathingCncNailing");
            ObservableCollectionEx<ITreeViewTabProvider> tabTreeCnc =
                new ObservableCollectionEx<ITreeViewTabProvider>();
            tabTreeCnc.Add(tabCnc);
            TreeViewNodeProvider evasTabTreeCnc = new TreeViewNodeProvider(name, tabTreeCnc, "SheathingCncNailing");
            evasTabTreeCnc.ImageResourceName = TreeImagesBasePathSheathingConf + "SheathingLayoutTree.png";
            evasTabTreeCnc.Data = sas.SheatingLayoutSettings;
            // Visibility follows OPEN_ALL_TREE alone, with no host type check, as in the part
            // tree.
            evasTabTreeCnc.IsVisible = GLOBAL_SETTINGS.OPEN_ALL_TREE;
            TreeNodes.Add(evasTabTreeCnc);
        }


        /// <summary>
        /// Refreshes images on every tab of every node after any settings property change; the
        /// sender and event arguments are ignored. Tabs are found by reflection: any tab type with
        /// a public method named RefreshTabImages is called with SAS as its single argument.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)

        {
            // The outer catch swallows any error from walking the collections, so a failed refresh
            // never reaches the code that raised PropertyChanged.
            try
            {
                // Every tab of every node is visited, including hidden ones, so their images are
                // current if they are shown later.
                foreach (TreeViewNodeProvider node in TreeNodes)

                {
                    // Each tab has its own try block, so one tab failing to refresh does not stop
                    // the tabs after it.
                    foreach (ITreeViewTabProvider tab in node.TabsProvider)

                    {
                        try
                        {
                            // Looks up public instance methods by name. Tabs without the method
                            // get null and are skipped. More than one public overload with this
                            // name makes GetMethod throw, and the per-tab catch absorbs it.
                            MethodInfo refreshImageMethod = tab.GetType().GetMethod("RefreshTabImages");
                            if (refreshImageMethod != null)
                            {
                                // Exact type comparison, so a subclass of either view model skips
                                // the refresh on every tab.
                                if (SAS.GetType() == typeof(PartConfigurationVM) ||
                                    SAS.GetType() == typeof(SheathingConfigurationVM))
                                {
                                    // Passes SAS, which is the current property value, as the one
                                    // argument. A method with a different parameter count or type
                                    // throws at Invoke and is absorbed by the catch.
                                    refreshImageMethod.Invoke(tab, new object[] {SAS});
                                }
                            }
                        }
                        catch
                        {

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
