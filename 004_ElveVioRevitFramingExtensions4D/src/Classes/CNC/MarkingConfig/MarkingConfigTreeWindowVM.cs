/*
 * Builds the tree of marking-configuration pages for a settings window from one shared
 * MarkingConfigVM. The constructor takes that config, lets an optional hook on the UI settings
 * replace it, and then InitTabs appends one TreeViewNodeProvider per enabled category to the
 * inherited TreeNodes: frame, plates, studs, CLT panels, filters, wooden details and, when a
 * filter view model exists, a details filter node. Each node holds tab providers whose Data points
 * into the same config, so edits on any tab land in that one object. Naming-rule tabs get a
 * selection view model built from the saved rule and a per-category parameter list, and a default
 * parameter is preselected when the saved selection is empty. SettingsChangeed runs once after the
 * tree is built, and again on property changes of the config passed in, and asks every tab to
 * refresh its images.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElveVio.BimCore.Models.NamingPartInfo;
using ElveVio.BimCore.Models.Parameters;
using ElveVio.CollectionExtensions;
using ElveVio.Common.Filtering.Model;
using ElveVio.CommonControls.UI.ItemsSelection;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes.Events;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils;
using ElveVio.Revit.FramingExtensions4D.Forms;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using ElveVio.Revit.WPFStyles.ObservableCollections;
using ElveVio.Utilities;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Microsoft.Win32;
using ModuleFramingAnalyzer.Classes;
using static ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.ModuleMarkingConfig;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	/// <summary>
	/// TreeNodes is filled during construction by InitTabs, which is private, so the Add* flags and
	/// tab visibility values of MarkingConfigUISettings are read at that point only. Later changes
	/// to those settings do not add or remove nodes or tabs in this instance.
	/// </summary>
	public class MarkingConfigTreeWindowVM : TreeWindowVM
	{
		private WPF_DOC_HACk _rdoc;
		public WPF_DOC_HACk RDOC
		{
			get
			{
				return _rdoc;
			}

			set
			{
				_rdoc = value;
			}
		}

		/// <summary>
		/// The marking configuration the tabs edit. SettingsChangeed passes this property, not the
		/// field, to each tab's RefreshTabImages, so a value assigned here after construction is
		/// what later refreshes receive. The Data of tabs built earlier still points at the objects
		/// taken from the config at construction time.
		/// </summary>
		public MarkingConfigVM SAS
		{
			get
			{
				return _sas;
			}

			set
			{
				_sas = value;
			}
		}

		/// <summary>
		/// Default instance, replaced by the constructor argument and possibly by the
		/// ManageConfigBySaw result before any tab is built.
		/// </summary>
		private MarkingConfigVM _sas = new MarkingConfigVM();

		/// <summary>
		/// filteringVmsByCategories and availableNnamingPartsByCategories may be null, which only
		/// suppresses the tabs that need them. markingUiSettings is read without a null check
		/// inside InitTabs, so it has to be supplied.
		/// </summary>
		public MarkingConfigTreeWindowVM(
			MarkingConfigVM sas,
			MarkingConfigUISettings markingUiSettings,
			Dictionary<MarkingUiCategory, FilteringBy3ViewModel<Element, Parameter, object>> filteringVmsByCategories,
			Dictionary<MarkingUiCategory, List<ParamInfo>> availableNnamingPartsByCategories)
		{
			_sas = sas;

			// The handler is attached to the object passed in, before any replacement below, so
			// SettingsChangeed runs whenever that object raises PropertyChanged.
			_sas.PropertyChanged += SettingsChangeed;

			// ManageConfigBySaw is an optional hook on the UI settings. When it is set, its return
			// value becomes the config that InitTabs fills and binds, so the default rules created
			// there are written into the returned object rather than into the argument.
			if (_sas != null && markingUiSettings?.ManageConfigBySaw != null)
			{
				this._sas = markingUiSettings?.ManageConfigBySaw(_sas);
			}
			// This has to run after _sas is final, because every tab's Data and every default rule
			// are taken from _sas during this call.
			InitTabs(markingUiSettings, filteringVmsByCategories, availableNnamingPartsByCategories);
		}

		#region tabs init

		/// <summary>
		/// Pack URI prefix for WPF resources in this assembly. Node icons are formed by appending a
		/// file name, for example TreeImagesBasePath + "Plate.png".
		/// </summary>
		private string TreeImagesBasePath => "pack://application:,,,/ElveVio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tree\\";

		/// <summary>
		/// Nodes are appended to TreeNodes in a fixed order (frame, plates, studs, CLT, filters,
		/// details, details filtering), and within a node the tabs appear in the order they are
		/// added. Enabled nodes read markingUiSettings.TabsUiSettings by the HostFrame,
		/// StructuralFraming or StructuralFramingDetails key, so entries are needed for the
		/// categories in use.
		/// </summary>
		private void InitTabs(MarkingConfigUISettings markingUiSettings, Dictionary<MarkingUiCategory, FilteringBy3ViewModel<Element, Parameter, object>> filteringVmsByCategories,
			Dictionary<MarkingUiCategory, List<ParamInfo>> availableNamingPartsByCategoriesVms)
		{
			// The frame node gets tabs only when a naming-parts dictionary was supplied. With a
			// null dictionary the node is still added, but with an empty tab list.
			if (markingUiSettings.AddFrameNamingNode)
			{
				var hostFrameMarkingTabs = new ObservableCollectionEx<ITreeViewTabProvider>();

				if (availableNamingPartsByCategoriesVms != null)
				{
					// Missing rules are created here so each tab has a model to edit. They are
					// written into _sas, so they become part of the shared config even if the user
					// changes nothing.
					if (_sas.FrameMarkingRules == null)
					{
						_sas.FrameMarkingRules = CNCMarkingRuleByParameters.CreateDefaultFrameNamigConfiguration();
					}

					if (_sas.FrameMarkingRules.FrameNamingRule == null)
					{
						_sas.FrameMarkingRules.FrameNamingRule = new NamingRuleByParameter();
					}

					// The HostFrame entry of the parts dictionary is read with no ContainsKey
					// check, so that key must exist whenever the dictionary is non-null. The
					// resulting VM is kept on FrameMarkingRules next to the rule it edits.
					_sas.FrameMarkingRules.FrameNamingRuleVM = InitFrameNamigRulesViewModel(_sas.FrameMarkingRules.FrameNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.HostFrame);

					// Most parameter-naming tabs share the key "MarkingByParametersConfigTab" and
					// differ only in caption and Data. This one shows the job-name rule's
					// selection VM.
					var markingConfigByParameter = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelJobName", "Job Name"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.FrameMarkingRules.FrameNamingRuleVM
					};

					hostFrameMarkingTabs.Add(markingConfigByParameter);

					// The bundle-name tab is built the same way as the job-name tab, with its own
					// rule and VM on FrameMarkingRules. It still draws its parameter list from the
					// HostFrame category.
					if (markingUiSettings.AddBundleNamingTab)
					{
						if (_sas.FrameMarkingRules.MarkNamingRule == null)
						{
							_sas.FrameMarkingRules.MarkNamingRule = new NamingRuleByParameter();
						}

						_sas.FrameMarkingRules.MarkNamingRuleVM = InitFrameNamigRulesViewModel(_sas.FrameMarkingRules.MarkNamingRule,
							availableNamingPartsByCategoriesVms, MarkingUiCategory.HostFrame);

						var trussMarkingConfigByParameters = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelBundleName", "Bundle Name"))
						{
							TabOutterImageVisible = false,
							GroupBoxDisplayName = null,
							Data = _sas.FrameMarkingRules.MarkNamingRuleVM
						};

						hostFrameMarkingTabs.Add(trussMarkingConfigByParameters);
					}

					// The component-panel tab follows the same pattern with ComponentNamingRule,
					// again using the HostFrame parameters.
					if (markingUiSettings.AddComponentPanelNamingTab)
					{
						if (_sas.FrameMarkingRules.ComponentNamingRule == null)
						{
							_sas.FrameMarkingRules.ComponentNamingRule = new NamingRuleByParameter();
						}
						_sas.FrameMarkingRules.ComponentNamingRuleVM = InitFrameNamigRulesViewModel(_sas.FrameMarkingRules.ComponentNamingRule,
							availableNamingPartsByCategoriesVms, MarkingUiCategory.HostFrame);

						// This caption comes straight from the UI settings instead of the
						// localization lookup used by the neighbouring tabs.
						var componentPanelMarkingTab = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							markingUiSettings.ComponentPanelNamingTabCaption)
						{
							TabOutterImageVisible = false,
							GroupBoxDisplayName = null,
							Data = _sas.FrameMarkingRules.ComponentNamingRuleVM
						};

						hostFrameMarkingTabs.Add(componentPanelMarkingTab);
					}

				}

				// Data is the FrameMarkingRules object. It stays null when no naming-parts
				// dictionary was supplied and the config had none, since it is only created inside
				// the branch above.
				var frameMarkingRulesTreeNode = new TreeViewNodeProvider(Ac.Mui.Localization.GetString("globalCaptionFrameMark", "Frame"), hostFrameMarkingTabs, "FrameMarkingSettings")
				{
					ImageResourceName = TreeImagesBasePath + "MainSettings.png",
					Data = _sas.FrameMarkingRules,

					VisibilitySettings = markingUiSettings.TabsUiSettings[MarkingUiCategory.HostFrame]
				};
				// When it is enabled, Frame is always the first node, because it is added before
				// any other.
				TreeNodes.Add(frameMarkingRulesTreeNode);
			}

			if (markingUiSettings.AddPlatesMarkingNode)
			{
				// MarkLabelSides is overwritten with five sides every time the window is built,
				// replacing whatever list was stored. This happens only when CommonNamingRule
				// already exists, because nothing here creates it.
				if (_sas?.PlatesMarkingRules?.CommonNamingRule != null)
				{
					_sas.PlatesMarkingRules.CommonNamingRule.MarkLabelSides = new List<LayoutMarkingSideEnum>()
						{ LayoutMarkingSideEnum.Left,
						LayoutMarkingSideEnum.Right, LayoutMarkingSideEnum.Inner,
						LayoutMarkingSideEnum.Outer, LayoutMarkingSideEnum.FromStudsSide };
				}

				var platesMarkingTabs = new ObservableCollectionEx<ITreeViewTabProvider>();

				// The common-settings tab edits PlatesMarkingRules directly rather than a
				// naming-rule VM.
				if (markingUiSettings.AddCommonSettingsTab)
				{
					var commonMarkingConfigTabs = new PlatesMarkingConfigTabProvider("CommonPlatesMarkingConfigTab",
						FramingLocalizationUtils.GetString("globalCaptionCommonMarkingConfiguration", "Common Settings"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.PlatesMarkingRules
					};

					platesMarkingTabs.Add(commonMarkingConfigTabs);
				}

				// With UseNamingRuleByParameterForMark set, the mark tab is the parameter-based
				// one and needs the StructuralFraming parts. If that key is missing, no mark tab
				// is added at all, because the else branch below runs only when the flag is false.
				if (markingUiSettings.UseNamingRuleByParameterForMark && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.PlatesMarkingRules.MarkLabelNamingRule == null)
					{
						_sas.PlatesMarkingRules.MarkLabelNamingRule = new NamingRuleByParameter();
					}

					// Defaults for the mark rule are tried in order: any parameter whose Id equals
					// the given id string, then one whose name equals "FM SortMark" ignoring case,
					// then any whose name contains it.
					_sas.PlatesMarkingRules.MarkLabelNamingRuleVM = InitMarkNamigRulesViewModel(_sas.PlatesMarkingRules.MarkLabelNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming, new List<string>()
						{
							 "FM SortMark-InstanceShared-af185362-8c74-4ef6-9e22-1f1ad8542c7a--1"
						}, new List<string>()
						{
							 "FM SortMark"
						});

					// The caption for the parameter-based mark tab comes from PlatesMarkTabCaption
					// in the UI settings.
					var markingConfigByMarking = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							markingUiSettings.PlatesMarkTabCaption)
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.PlatesMarkingRules.MarkLabelNamingRuleVM
					};

					platesMarkingTabs.Add(markingConfigByMarking);

				} else if (!markingUiSettings.UseNamingRuleByParameterForMark)
				{
					// This tab is keyed "MarkingConfigTabObsolete" and edits PlatesMarkingRules
					// directly instead of a naming-rule VM.
					var markingConfigTab = new PlatesMarkingConfigTabProvider("MarkingConfigTabObsolete",
						markingUiSettings.PlatesMarkTabCaption)
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.PlatesMarkingRules
					};

					platesMarkingTabs.Add(markingConfigTab);
				}

				// The material, type name, type id and species tabs below share one pattern:
				// create the rule if it is missing, build its selection VM with a
				// category-specific default choice, then add a tab whose Data is that VM.
				if (markingUiSettings.AddMaterialTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.PlatesMarkingRules.MaterialNamingRule == null)
					{
						_sas.PlatesMarkingRules.MaterialNamingRule = new NamingRuleByParameter();
					}

					_sas.PlatesMarkingRules.MaterialNamingRuleVM = InitMaterialNamigRulesViewModel(_sas.PlatesMarkingRules.MaterialNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming);

					var markingConfigByMaterial = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelMaterial", "Material"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.PlatesMarkingRules.MaterialNamingRuleVM
					};

					platesMarkingTabs.Add(markingConfigByMaterial);
				}

				// The type-name rule uses the member-type helper without a default id, so its
				// fixed-id preference chain applies.
				if (markingUiSettings.AddMemberTypeNameTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.PlatesMarkingRules.MemberTypeNamingRule == null)
					{
						_sas.PlatesMarkingRules.MemberTypeNamingRule = new NamingRuleByParameter();
					}

					_sas.PlatesMarkingRules.MemberTypeNamingRuleVM = InitMemberTypesNamigRulesViewModel(_sas.PlatesMarkingRules.MemberTypeNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming);

					var markingConfigByMemberTypeName = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelTypeName", "Type Name"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.PlatesMarkingRules.MemberTypeNamingRuleVM
					};

					platesMarkingTabs.Add(markingConfigByMemberTypeName);
				}

				// The type-id rule uses the same helper and the same defaults as the type-name
				// rule, but its own rule object, so the two selections are independent.
				if (markingUiSettings.AddMemberTypeIdNameTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.PlatesMarkingRules.MemberTypeIdNamingRule == null)
					{
						_sas.PlatesMarkingRules.MemberTypeIdNamingRule = new NamingRuleByParameter();
					}

					_sas.PlatesMarkingRules.MemberTypeIdNamingRuleVM = InitMemberTypesNamigRulesViewModel(_sas.PlatesMarkingRules.MemberTypeIdNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming);

					var markingConfigByMerberTypeId = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelTypeID", "Type ID"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.PlatesMarkingRules.MemberTypeIdNamingRuleVM
					};

					platesMarkingTabs.Add(markingConfigByMerberTypeId);
				}

				if (markingUiSettings.AddMaterialSpeciesNameTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.PlatesMarkingRules.MemberMaterialSpeciesNamingRule == null)
					{
						_sas.PlatesMarkingRules.MemberMaterialSpeciesNamingRule = new NamingRuleByParameter();
					}

					// Species reuses the member-type helper but passes a fixed default parameter
					// id. Because that helper falls back to the first available item when the id
					// is not found, its fixed-id chain is skipped for this tab unless the list is
					// empty.
					_sas.PlatesMarkingRules.MemberMaterialSpeciesNamingRuleVM = InitMemberTypesNamigRulesViewModel(_sas.PlatesMarkingRules.MemberMaterialSpeciesNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming, "ALL_MODEL_TYPE_COMMENTS-Type--1--1010105");

					var markingConfigByMaterialSpeciesName = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelSpecies", "Species"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.PlatesMarkingRules.MemberMaterialSpeciesNamingRuleVM
					};

					platesMarkingTabs.Add(markingConfigByMaterialSpeciesName);
				}

				// The module mark tab is placed inside the plates node and edits
				// PlatesMarkingRules directly.
				if (markingUiSettings.AddModuleMarkingNode)
				{
					var moduleMarkingConfigTabs = new ModuleMarkingConfigTabProvider("ModuleMarkingConfigTab",
						FramingLocalizationUtils.GetString("globalCaptionModuleMarkingConfiguration", "Module Mark"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.PlatesMarkingRules
					};

					platesMarkingTabs.Add(moduleMarkingConfigTabs);
				}

				// Position marking and annotation tabs depend on the Visibility values in the
				// StructuralFraming tab settings rather than on Add* flags. Any value other than
				// Visible leaves the tab out of the tree entirely.
				if (markingUiSettings.TabsUiSettings[MarkingUiCategory.StructuralFraming].PrintElementPositionMarkingVisible == System.Windows.Visibility.Visible)
				{
					var positionMarkingConfigTabs = new PlatesMarkingConfigTabProvider("PositionMarkingConfigTab",
				FramingLocalizationUtils.GetString("globalCaptionPositionMarkingConfiguration", "Position Marking"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.PlatesMarkingRules
					};

					platesMarkingTabs.Add(positionMarkingConfigTabs);
				}

				if (markingUiSettings.TabsUiSettings[MarkingUiCategory.StructuralFraming].ElementAnnotationTabVisible == System.Windows.Visibility.Visible)
				{
					var annotationTabs = new PlatesMarkingConfigTabProvider("ElementAnnotationConfigTab",
						FramingLocalizationUtils.GetString("labelAnnotation", "Annotation"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.PlatesMarkingRules
					};

					platesMarkingTabs.Add(annotationTabs);
				}

				// The node's Data is PlatesMarkingRules, and its visibility follows the
				// StructuralFraming tab settings.
				var plastsMarkingRulesTreeNode = new TreeViewNodeProvider(Ac.Mui.Localization.GetString("globalCaptionPlatesAndRimJoists", "Plates/Rim Joists"), platesMarkingTabs,
					"PlatesMarkingSettings")
				{
					ImageResourceName = TreeImagesBasePath + "Plate.png",
					Data = _sas.PlatesMarkingRules,
					VisibilitySettings = markingUiSettings.TabsUiSettings[MarkingUiCategory.StructuralFraming]
				};
				TreeNodes.Add(plastsMarkingRulesTreeNode);
			}

			// The studs node repeats the plates steps with StudsMarkingRules as the target, but it
			// does not reset MarkLabelSides.
			if (markingUiSettings.AddStudsMarkingNode)
			{
				var trussesMarkingTabs = new ObservableCollectionEx<ITreeViewTabProvider>();

				if (markingUiSettings.AddCommonSettingsTab)
				{
					var commonMarkingConfigTabs = new StudsMarkingConfigTabProvider("CommonStudsMarkingConfigTab",
						FramingLocalizationUtils.GetString("globalCaptionCommonMarkingConfiguration", "Common Settings"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.StudsMarkingRules
					};

					trussesMarkingTabs.Add(commonMarkingConfigTabs);
				}

				// This follows the same rule as for plates. If the flag is set but the
				// StructuralFraming parts are missing, neither mark tab is added.
				if (markingUiSettings.UseNamingRuleByParameterForMark && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.StudsMarkingRules.MarkLabelNamingRule == null)
					{
						_sas.StudsMarkingRules.MarkLabelNamingRule = new NamingRuleByParameter();
					}

					// The same id and name defaults as the plates mark rule are applied, on the
					// studs rule's own VM.
					_sas.StudsMarkingRules.MarkLabelNamingRuleVM = InitMarkNamigRulesViewModel(_sas.StudsMarkingRules.MarkLabelNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming, new List<string>()
						{
							 "FM SortMark-InstanceShared-af185362-8c74-4ef6-9e22-1f1ad8542c7a--1"
						}, new List<string>()
						{
							 "FM SortMark"
						});

					var markingConfigByMarking = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							markingUiSettings.PlatesMarkTabCaption)
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.StudsMarkingRules.MarkLabelNamingRuleVM
					};

					trussesMarkingTabs.Add(markingConfigByMarking);

				} else if (!markingUiSettings.UseNamingRuleByParameterForMark)
				{
					// This is the legacy mark tab for studs. It binds StudsMarkingRules directly
					// and takes its caption from StudsMarkTabCaption.
					var markingByMarkTab = new StudsMarkingConfigTabProvider("MarkingConfigTabObsolete",
						markingUiSettings.StudsMarkTabCaption)
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.StudsMarkingRules
					};

					trussesMarkingTabs.Add(markingByMarkTab);
				}

				if (markingUiSettings.AddMaterialTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.StudsMarkingRules.MaterialNamingRule == null)
					{
						_sas.StudsMarkingRules.MaterialNamingRule = new NamingRuleByParameter();
					}

					_sas.StudsMarkingRules.MaterialNamingRuleVM = InitMaterialNamigRulesViewModel(_sas.StudsMarkingRules.MaterialNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming);

					var markingConfigByMaterial = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelMaterial", "Material"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.StudsMarkingRules.MaterialNamingRuleVM
					};

					trussesMarkingTabs.Add(markingConfigByMaterial);
				}

				if (markingUiSettings.AddMemberTypeNameTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.StudsMarkingRules.MemberTypeNamingRule == null)
					{
						_sas.StudsMarkingRules.MemberTypeNamingRule = new NamingRuleByParameter();
					}

					_sas.StudsMarkingRules.MemberTypeNamingRuleVM = InitMemberTypesNamigRulesViewModel(_sas.StudsMarkingRules.MemberTypeNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming);

					var markingConfigByMemberTypeName = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelTypeName", "Type Name"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.StudsMarkingRules.MemberTypeNamingRuleVM
					};

					trussesMarkingTabs.Add(markingConfigByMemberTypeName);
				}

				if (markingUiSettings.AddMemberTypeIdNameTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.StudsMarkingRules.MemberTypeIdNamingRule == null)
					{
						_sas.StudsMarkingRules.MemberTypeIdNamingRule = new NamingRuleByParameter();
					}

					_sas.StudsMarkingRules.MemberTypeIdNamingRuleVM = InitMemberTypesNamigRulesViewModel(_sas.StudsMarkingRules.MemberTypeIdNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming);

					var markingConfigByMerberTypeId = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelTypeID", "Type ID"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.StudsMarkingRules.MemberTypeIdNamingRuleVM
					};

					trussesMarkingTabs.Add(markingConfigByMerberTypeId);
				}

				if (markingUiSettings.AddMaterialSpeciesNameTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.StudsMarkingRules.MemberMaterialSpeciesNamingRule == null)
					{
						_sas.StudsMarkingRules.MemberMaterialSpeciesNamingRule = new NamingRuleByParameter();
					}

					// As for plates, the fixed default id here makes the helper pick the first
					// available item when that id is absent.
					_sas.StudsMarkingRules.MemberMaterialSpeciesNamingRuleVM = InitMemberTypesNamigRulesViewModel(_sas.StudsMarkingRules.MemberMaterialSpeciesNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming, "ALL_MODEL_TYPE_COMMENTS-Type--1--1010105");

					var markingConfigByMaterialSpeciesName = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelSpecies", "Species"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.StudsMarkingRules.MemberMaterialSpeciesNamingRuleVM
					};

					trussesMarkingTabs.Add(markingConfigByMaterialSpeciesName);
				}

				// The module mark tab for studs edits StudsMarkingRules.
				if (markingUiSettings.AddModuleMarkingNode)
				{
					var moduleMarkingConfigTabs = new ModuleMarkingConfigTabProvider("ModuleMarkingConfigTab",
						FramingLocalizationUtils.GetString("globalCaptionModuleMarkingConfiguration", "Module Mark"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.StudsMarkingRules
					};

					trussesMarkingTabs.Add(moduleMarkingConfigTabs);
				}


				// This tab is controlled by the same StructuralFraming visibility values as on the
				// plates node, so both nodes show or hide it together.
				if (markingUiSettings.TabsUiSettings[MarkingUiCategory.StructuralFraming].PrintElementPositionMarkingVisible == System.Windows.Visibility.Visible)
				{
					var positionMarkingConfigTabs = new StudsMarkingConfigTabProvider("PositionMarkingConfigTab",
				FramingLocalizationUtils.GetString("globalCaptionPositionMarkingConfiguration", "Position Marking"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.StudsMarkingRules
					};

					trussesMarkingTabs.Add(positionMarkingConfigTabs);
				}

				if (markingUiSettings.TabsUiSettings[MarkingUiCategory.StructuralFraming].ElementAnnotationTabVisible == System.Windows.Visibility.Visible)
				{
					var annotationTabs = new PlatesMarkingConfigTabProvider("ElementAnnotationConfigTab",
						FramingLocalizationUtils.GetString("labelAnnotation", "Annotation"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.StudsMarkingRules
					};

					trussesMarkingTabs.Add(annotationTabs);
				}

				// Unlike the frame, plates and details nodes, this node sets no Data.
				var trussesMarkingRulesTreeNode = new TreeViewNodeProvider(Ac.Mui.Localization.GetString("globalCaptionStudsAndJoists", "Studs/Joists"), trussesMarkingTabs,
					"StudsMarkingSettings")
				{
					ImageResourceName = TreeImagesBasePath + "Stud.png",
					VisibilitySettings = markingUiSettings.TabsUiSettings[MarkingUiCategory.StructuralFraming]
				};
				TreeNodes.Add(trussesMarkingRulesTreeNode);
			}

			// The CLT node always gets the legacy Mark tab; only its common-settings tab depends
			// on a flag. It sets no Data on the node.
			if (markingUiSettings.AddCltPanelsMarkingNode)
			{
				var cltPanelsMarkingTabs = new ObservableCollectionEx<ITreeViewTabProvider>();

				if (markingUiSettings.AddCommonSettingsTab)
				{
					var commonMarkingConfigTabs = new CltPanelsMarkingConfigTabProvider("CommonMarkingConfigTab",
						FramingLocalizationUtils.GetString("globalCaptionCommonMarkingConfiguration", "Common Settings"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.CltPanelsMarkingRules
					};

					cltPanelsMarkingTabs.Add(commonMarkingConfigTabs);
				}

				var markingConfigTabs = new CltPanelsMarkingConfigTabProvider("MarkingConfigTabObsolete",
					FramingLocalizationUtils.GetString("globalCaptionMarkingConfiguration", "Mark"))
				{
					TabOutterImageVisible = false,
					GroupBoxDisplayName = null,
					Data = _sas.CltPanelsMarkingRules
				};

				cltPanelsMarkingTabs.Add(markingConfigTabs);

				var cltPanelsMarkingRulesTreeNode = new TreeViewNodeProvider(Ac.Mui.Localization.GetString("globalCaptionCltPanels", "CLT Panels"),
					cltPanelsMarkingTabs, "CltPanelsMarkingSettings")
				{
					ImageResourceName = TreeImagesBasePath + "CltPanels.png",
					VisibilitySettings = markingUiSettings.TabsUiSettings[MarkingUiCategory.StructuralFraming]
				};
				TreeNodes.Add(cltPanelsMarkingRulesTreeNode);
			}

			// The Element Filtering node is added whenever the flag is set, even with no filtering
			// VMs, in which case its tab list is empty.
			if (markingUiSettings.AddFiltersNode)
			{
				var filtersTabs = new ObservableCollectionEx<ITreeViewTabProvider>();

				if (filteringVmsByCategories != null)
				{
					if (filteringVmsByCategories.ContainsKey(MarkingUiCategory.StructuralFraming) && filteringVmsByCategories[MarkingUiCategory.StructuralFraming] != null)
					{
						// Saved filter rules are read by position, 0 to 2, one entry each for
						// Filter1 to Filter3. When FilterRules or its Filters list is null, null
						// is passed for each filter.
						var savedFiltersRules = _sas.FilterRules;

						CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(
							filteringVmsByCategories[MarkingUiCategory.StructuralFraming].Filter1, savedFiltersRules?.Filters?[0]);

						CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(
							filteringVmsByCategories[MarkingUiCategory.StructuralFraming].Filter2, savedFiltersRules?.Filters?[1]);

						CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(
							filteringVmsByCategories[MarkingUiCategory.StructuralFraming].Filter3, savedFiltersRules?.Filters?[2]);

						// The live filtering VM is stored on the config, and assigned before the
						// tab is created so the tab's Data refers to it.
						_sas.FilteringVM = filteringVmsByCategories[MarkingUiCategory.StructuralFraming];

						var structuralFramingFilteringTabs = new StudsMarkingConfigTabProvider("FilteringConfigTab",
							FramingLocalizationUtils.GetString("globalCaptionStructuralFraming", "Structural Framing"))
						{
							TabOutterImageVisible = false,
							GroupBoxDisplayName = null,
							Data = _sas.FilteringVM
						};

						filtersTabs.Add(structuralFramingFilteringTabs);
					}
					// The parts filter tab also needs AddPartFiltersTab. Saved values come from
					// FilterPartsRules, and the VM is stored as FilteringPartsVM.
					if (markingUiSettings.AddPartFiltersTab && filteringVmsByCategories.ContainsKey(MarkingUiCategory.Parts) && filteringVmsByCategories[MarkingUiCategory.Parts] != null)
					{
						var partsFiltersRules = _sas.FilterPartsRules;
						CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(
							filteringVmsByCategories[MarkingUiCategory.Parts].Filter1, partsFiltersRules?.Filters?[0]);

						CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(
							filteringVmsByCategories[MarkingUiCategory.Parts].Filter2, partsFiltersRules?.Filters?[1]);

						CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(
							filteringVmsByCategories[MarkingUiCategory.Parts].Filter3, partsFiltersRules?.Filters?[2]);

						_sas.FilteringPartsVM = filteringVmsByCategories[MarkingUiCategory.Parts];

						var structuralFramingFilteringTabs = new StudsMarkingConfigTabProvider("FilteringConfigTab",
							FramingLocalizationUtils.GetString("globalCaptionParts", "Parts Filtering"))
						{
							TabOutterImageVisible = false,
							GroupBoxDisplayName = null,
							Data = _sas.FilteringPartsVM
						};

						filtersTabs.Add(structuralFramingFilteringTabs);
					}
				}

				// Data takes _sas.FilteringVM, which keeps whatever the config already held if no
				// StructuralFraming filter VM was supplied. VisibilitySettings here is the UI
				// settings object itself, not an entry of TabsUiSettings.
				var filteringTreeNode = new TreeViewNodeProvider(Ac.Mui.Localization.GetString("globalCaptionElementFiltering", "Element Filtering"),
					filtersTabs, "FilteringSettings")
				{
					ImageResourceName = TreeImagesBasePath + "Stud.png",
					Data = _sas.FilteringVM,
					VisibilitySettings = markingUiSettings
				};
				TreeNodes.Add(filteringTreeNode);
			}

			if (markingUiSettings.AddDetailsNode)
			{
				var detailsMarkingTabs = new ObservableCollectionEx<ITreeViewTabProvider>();

				if (markingUiSettings.AddCommonSettingsTab)
				{
					// Only four sides are set here, without FromStudsSide as in the plates list,
					// and only when the common tab is enabled.
					if (_sas?.WoodenDetailsMarkingRules?.CommonNamingRule != null)
					{
						_sas.WoodenDetailsMarkingRules.CommonNamingRule.MarkLabelSides = new List<LayoutMarkingSideEnum>()
						{ LayoutMarkingSideEnum.Left, 	LayoutMarkingSideEnum.Right, LayoutMarkingSideEnum.Inner, LayoutMarkingSideEnum.Outer };
					}

					var commonMarkingConfigTabs = new DetailsMarkingConfigTabProvider("CommonMarkingConfigTab",
						FramingLocalizationUtils.GetString("globalCaptionCommonMarkingConfiguration", "Common Settings"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.WoodenDetailsMarkingRules
					};

					detailsMarkingTabs.Add(commonMarkingConfigTabs);
				}

				// This legacy Mark tab is always added to the details node and edits
				// WoodenDetailsMarkingRules directly.
				var markingConfigTabs = new DetailsMarkingConfigTabProvider("MarkingConfigTabObsolete",
					FramingLocalizationUtils.GetString("globalCaptionMarkingConfiguration", "Mark"))
				{
					TabOutterImageVisible = false,
					GroupBoxDisplayName = null,
					Data = _sas.WoodenDetailsMarkingRules
				};

				detailsMarkingTabs.Add(markingConfigTabs);

				// The details material tab draws from the StructuralFramingDetails parts.
				if (markingUiSettings.AddMaterialTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFramingDetails) == true)
				{
					if (_sas.WoodenDetailsMarkingRules.MaterialNamingRule == null)
					{
						_sas.WoodenDetailsMarkingRules.MaterialNamingRule = new NamingRuleByParameter();
					}

					_sas.WoodenDetailsMarkingRules.MaterialNamingRuleVM = InitMaterialNamigRulesViewModel(_sas.WoodenDetailsMarkingRules.MaterialNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFramingDetails);

					// The rule VM is created and stored even when the list is empty, but the tab
					// is added only when the list has at least one entry. For example, with 0
					// details parameters, MaterialNamingRuleVM exists but no Material tab appears.
					if (availableNamingPartsByCategoriesVms[MarkingUiCategory.StructuralFramingDetails].Count > 0)
					{
						var markingConfigByMaterial = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelMaterial", "Material"))
						{
							TabOutterImageVisible = false,
							GroupBoxDisplayName = null,
							Data = _sas.WoodenDetailsMarkingRules.MaterialNamingRuleVM
						};

						detailsMarkingTabs.Add(markingConfigByMaterial);
					}
				}

				// The type name and type id tabs for details take their parameters from the
				// StructuralFraming category, not from StructuralFramingDetails.
				if (markingUiSettings.AddMemberTypeNameTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.WoodenDetailsMarkingRules.MemberTypeNamingRule == null)
					{
						_sas.WoodenDetailsMarkingRules.MemberTypeNamingRule = new NamingRuleByParameter();
					}

					_sas.WoodenDetailsMarkingRules.MemberTypeNamingRuleVM = InitMemberTypesNamigRulesViewModel(_sas.WoodenDetailsMarkingRules.MemberTypeNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming);

					var markingConfigByMemberTypeName = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelTypeName", "Type Name"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.WoodenDetailsMarkingRules.MemberTypeNamingRuleVM
					};

					detailsMarkingTabs.Add(markingConfigByMemberTypeName);
				}

				if (markingUiSettings.AddMemberTypeIdNameTab && availableNamingPartsByCategoriesVms?.ContainsKey(MarkingUiCategory.StructuralFraming) == true)
				{
					if (_sas.WoodenDetailsMarkingRules.MemberTypeIdNamingRule == null)
					{
						_sas.WoodenDetailsMarkingRules.MemberTypeIdNamingRule = new NamingRuleByParameter();
					}

					_sas.WoodenDetailsMarkingRules.MemberTypeIdNamingRuleVM = InitMemberTypesNamigRulesViewModel(_sas.WoodenDetailsMarkingRules.MemberTypeIdNamingRule,
						availableNamingPartsByCategoriesVms, MarkingUiCategory.StructuralFraming);

					var markingConfigByMerberTypeId = new FrameMarkingConfigTabProvider("MarkingByParametersConfigTab",
							FramingLocalizationUtils.GetString("labelTypeID", "Type ID"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.WoodenDetailsMarkingRules.MemberTypeIdNamingRuleVM
					};

					detailsMarkingTabs.Add(markingConfigByMerberTypeId);
				}


				// The visibility of this node follows the StructuralFramingDetails tab settings.
				var detailsMarkingRulesTreeNode = new TreeViewNodeProvider(Ac.Mui.Localization.GetString("globalCaptionWoodenDetails", "Wooden Details"), detailsMarkingTabs,
					"DetailsMarkingSettings")
				{
					ImageResourceName = TreeImagesBasePath + "WoodDetails.png",
					Data = _sas.WoodenDetailsMarkingRules,
					VisibilitySettings = markingUiSettings.TabsUiSettings[MarkingUiCategory.StructuralFramingDetails],
				};
				TreeNodes.Add(detailsMarkingRulesTreeNode);

				// Details filtering gets its own tree node, added after Wooden Details and only
				// when a StructuralFramingDetails filtering VM exists. It does not depend on
				// AddFiltersNode, and its visibility follows the StructuralFraming tab settings.
				if (filteringVmsByCategories != null && filteringVmsByCategories.ContainsKey(MarkingUiCategory.StructuralFramingDetails) && filteringVmsByCategories[MarkingUiCategory.StructuralFramingDetails] != null)
				{
					// Three saved filters are loaded by position from FilterDetailsRules into
					// Filter1 to Filter3, the same way as for the main filters.
					var savedFiltersRules = _sas.FilterDetailsRules;

					CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(
						filteringVmsByCategories[MarkingUiCategory.StructuralFramingDetails].Filter1, savedFiltersRules?.Filters?[0]);

					CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(
						filteringVmsByCategories[MarkingUiCategory.StructuralFramingDetails].Filter2, savedFiltersRules?.Filters?[1]);

					CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(
						filteringVmsByCategories[MarkingUiCategory.StructuralFramingDetails].Filter3, savedFiltersRules?.Filters?[2]);

					_sas.FilteringDetailsVM = filteringVmsByCategories[MarkingUiCategory.StructuralFramingDetails];

					var filtersTabs = new ObservableCollectionEx<ITreeViewTabProvider>();
					var structuralFramingFilteringTabs = new StudsMarkingConfigTabProvider("FilteringConfigTab",
						FramingLocalizationUtils.GetString("globalCaptionWoodenDetailsFiltering", "Wooden Details Filtering"))
					{
						TabOutterImageVisible = false,
						GroupBoxDisplayName = null,
						Data = _sas.FilteringDetailsVM
					};

					filtersTabs.Add(structuralFramingFilteringTabs);

					var filteringTreeNode = new TreeViewNodeProvider(Ac.Mui.Localization.GetString("globalCaptionWoodenDetailsFiltering", "Wooden Details Filtering"),
						filtersTabs, "FilteringDetailsSettings")
					{
						ImageResourceName = TreeImagesBasePath + "Stud.png",
						Data = _sas.FilteringDetailsVM,
						VisibilitySettings = markingUiSettings.TabsUiSettings[MarkingUiCategory.StructuralFraming]
					};
					TreeNodes.Add(filteringTreeNode);
				}
			}

			// This runs once after all nodes exist so each tab's images reflect the loaded config.
			// The null arguments are harmless because the handler never reads sender or event
			// args.
			SettingsChangeed(null, null);
		}

		/// <summary>
		/// Preselects parameters for a mark rule by three passes over AvailableItems, stopping at
		/// the first pass that finds anything, and returns the VM either way.
		/// </summary>
		private ListViewItemSelectionViewModel<NamingPartParamInfo> InitMarkNamigRulesViewModel(NamingRuleByParameter namingRules,
				Dictionary<MarkingUiCategory, List<ParamInfo>> namingPartsByCategoriesVms, MarkingUiCategory paramsCategory, 
				List<string> defaultPartsIds, List<string> defaultNameOrContains)
		{
			var namigRulesVM = InitNamigRulesViewModel(namingRules, namingPartsByCategoriesVms, paramsCategory);

			// Any exception during the lookup or the move is swallowed. Whatever items were moved
			// before the failure stay selected, and the VM is still returned.
			try
			{
				// Defaults apply only when the saved rule produced no selection, so a stored
				// choice is not replaced.
				if (namigRulesVM.SelectedItems.IsNullOrEmptyIList())
				{
					// The first pass is an exact Id match against defaultPartsIds.
					var element = namigRulesVM.AvailableItems.FindAllExt(x => defaultPartsIds.Any(defaultPart=>defaultPart == x.Id))?.ToList();
					if(element.IsNullOrEmptyIList() && !defaultNameOrContains.IsNullOrEmptyIList())
					{
						// The second pass compares names case-insensitively. For example, with the
						// default "FM SortMark", an item named "fm sortmark" matches here, while
						// "FM SortMark Plate" only matches in the third pass.
						element = namigRulesVM.AvailableItems.FindAllExt(x => defaultNameOrContains.Any(defaultName => defaultName.ToLower() == x.Name?.ToLower()))?.ToList();
					}
					if (element.IsNullOrEmptyIList() && !defaultNameOrContains.IsNullOrEmptyIList())
					{
						// The third pass uses Contains, so it can match several items, and every
						// match is moved.
						element = namigRulesVM.AvailableItems.FindAllExt(x => defaultNameOrContains.Any(defaultName => x.Name.ToLower().Contains(defaultName.ToLower())))?.ToList();
					}

					if (element != null)
					{
						// Each match moves from AvailableItems to SelectedItems, so it appears in
						// only one of the two lists.
						foreach (var item in element)
						{
							namigRulesVM.AvailableItems.Remove(item);
							namigRulesVM.SelectedItems.Add(item);
						}
					}
				}
			}
			catch (System.Exception) { }

			return namigRulesVM;
		}

		/// <summary>
		/// Prefers the first item whose Id equals either of two fixed ids, and otherwise the first
		/// available item. A frame rule with no saved selection therefore starts with one parameter
		/// selected whenever any are available.
		/// </summary>
		private ListViewItemSelectionViewModel<NamingPartParamInfo> InitFrameNamigRulesViewModel(NamingRuleByParameter namingRules,
				Dictionary<MarkingUiCategory, List<ParamInfo>> namingPartsByCategoriesVms, MarkingUiCategory paramsCategory)
		{
			var namigRulesVM = InitNamigRulesViewModel(namingRules, namingPartsByCategoriesVms, paramsCategory);

			if (namigRulesVM.SelectedItems.IsNullOrEmptyIList())
			{
				var element = namigRulesVM.AvailableItems.FirstOrDefault(x => x.Id == "DOOR_NUMBER-Instance--1--1001203" || x.Id == "ALL_MODEL_MARK-Instance--1--1001203")
					?? namigRulesVM.AvailableItems.FirstOrDefault();
				if (element != null)
				{
					namigRulesVM.AvailableItems.Remove(element);
					namigRulesVM.SelectedItems.Add(element);
				}
			}

			return namigRulesVM;
		}

		/// <summary>
		/// Picks one default material parameter, moved from AvailableItems to SelectedItems, when
		/// the saved selection is empty.
		/// </summary>
		private ListViewItemSelectionViewModel<NamingPartParamInfo> InitMaterialNamigRulesViewModel(NamingRuleByParameter namingRules, 
				Dictionary<MarkingUiCategory, List<ParamInfo>> namingPartsByCategoriesVms, MarkingUiCategory paramsCategory)
		{
			var materialNamigRulesVM = InitNamigRulesViewModel(namingRules, namingPartsByCategoriesVms, paramsCategory);

			if (materialNamigRulesVM.SelectedItems.IsNullOrEmptyIList())
			{
				// The priority order is the fixed id, then a name equal to "material", then
				// ElementId storage, then a name containing "material", then the first item. For
				// example, with "Beam Material" stored as text and "Structural Material" stored as
				// ElementId, and no fixed-id or exact-name match, the ElementId item wins at the
				// third step even though both names contain "material".
				var element = materialNamigRulesVM.AvailableItems.FirstOrDefault(x => x.Value.P.Guid == "STRUCTURAL_MATERIAL_PARAM-Type--1--1005500");
				if (element == null)
					element = materialNamigRulesVM.AvailableItems.FirstOrDefault(x => x.Name.ToLower() == "material");
				if (element == null)
					element = materialNamigRulesVM.AvailableItems.FirstOrDefault(x => x.Value.P.ParamStorageType == StorageType.ElementId);
				if (element == null)
					element = materialNamigRulesVM.AvailableItems.FirstOrDefault(x => x.Name.ToLower().Contains("material"));
				if (element == null)
					element = materialNamigRulesVM.AvailableItems.FirstOrDefault();
				if (element != null)
				{
					materialNamigRulesVM.AvailableItems.Remove(element);
					materialNamigRulesVM.SelectedItems.Add(element);
				}
			}

			return materialNamigRulesVM;
		}

		/// <summary>
		/// Picks one default member-type parameter when the saved selection is empty. An optional
		/// default id takes precedence over the built-in chain of fixed ids.
		/// </summary>
		private ListViewItemSelectionViewModel<NamingPartParamInfo> InitMemberTypesNamigRulesViewModel(NamingRuleByParameter namingRules, 
				Dictionary<MarkingUiCategory, List<ParamInfo>> namingPartsByCategoriesVms, MarkingUiCategory paramsCategory, string defaultSelectedParamId = null)
		{
			var memberTypesNamigRulesVM = InitNamigRulesViewModel(namingRules, namingPartsByCategoriesVms, paramsCategory);

			if (memberTypesNamigRulesVM.SelectedItems.IsNullOrEmptyIList())
			{
				var element = (ElveVio.Common.Model.DisplayModel<NamingPartParamInfo>)null;
				// With a default id, the fallback to the first available item happens right here.
				// Element can therefore be null below only when AvailableItems is empty, and then
				// the fixed-id chain finds nothing either.
				if (!string.IsNullOrWhiteSpace(defaultSelectedParamId))
				{
					element = memberTypesNamigRulesVM.AvailableItems.FirstOrDefault(x => x.Id == defaultSelectedParamId) ??
						memberTypesNamigRulesVM.AvailableItems.FirstOrDefault();
				}
				if (element == null)
				{
					// Without a default id, five fixed Ids are tried in order, followed by the
					// first available item.
					element = memberTypesNamigRulesVM.AvailableItems.FirstOrDefault(
							x => x.Id == "Framing Member Description-InstanceShared-712e8e18-0163-48d2-95ec-842226a82b4a--1");
					if (element == null)
						element = memberTypesNamigRulesVM.AvailableItems.FirstOrDefault(
							x => x.Id == "Framing Member Type-InstanceShared-a7982d47-bfdc-4508-872a-c48c8a3909cd--1");
					if (element == null)
						element = memberTypesNamigRulesVM.AvailableItems.FirstOrDefault(
							x => x.Id == "Framing Member-InstanceShared-3897ac6d-c7e7-4a0b-96c7-751965dba46d--1");
					if (element == null)
						element = memberTypesNamigRulesVM.AvailableItems.FirstOrDefault(
							x => x.Id == "DOOR_NUMBER-Instance--1--1001203");
					if (element == null)
						element = memberTypesNamigRulesVM.AvailableItems.FirstOrDefault(
							x => x.Id == "ALL_MODEL_MARK-Instance--1--1001203");
					if (element == null)
						element = memberTypesNamigRulesVM.AvailableItems.FirstOrDefault();
				}
				// The chosen item is moved rather than copied, so it leaves AvailableItems.
				if (element != null)
				{
					memberTypesNamigRulesVM.AvailableItems.Remove(element);
					memberTypesNamigRulesVM.SelectedItems.Add(element);
				}
			}

			return memberTypesNamigRulesVM;
		}

		/// <summary>
		/// Picks the category's parameter list and builds the selection VM from the rule. The
		/// Dictionary indexer throws KeyNotFoundException when paramsCategory is absent, which is
		/// why the plates, studs and details callers check ContainsKey first.
		/// </summary>
		private ListViewItemSelectionViewModel<NamingPartParamInfo> InitNamigRulesViewModel(NamingRuleByParameter namingRules, 
				Dictionary<MarkingUiCategory, List<ParamInfo>> namingPartsByCategoriesVms, MarkingUiCategory paramsCategory)
		{
			var ret = NamingRuleByParameter.InitNamigRulesViewModel(namingRules, namingPartsByCategoriesVms[paramsCategory]);
			return ret;
		}
		#endregion tabs init


		#region Commands

		/// <summary>
		/// Public so it can serve as the PropertyChanged handler. It walks every tab of every node
		/// and calls that tab's RefreshTabImages with the current SAS, if the tab has such a
		/// method.
		/// </summary>
		public void SettingsChangeed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// The outer catch covers failures while enumerating TreeNodes or a node's
			// TabsProvider, so the handler never throws back into the property setter that raised
			// the event.
			try
			{
				foreach (var node in TreeNodes)
				{
					foreach (var tab in node.TabsProvider)
					{
						try
						{
							// Reflection looks up a public method named RefreshTabImages on the
							// tab's runtime type. Providers without one get null from GetMethod,
							// and the exception from Invoke is swallowed for that tab alone, so
							// the loop carries on with the next tab.
							System.Reflection.MethodInfo method = tab.GetType().GetMethod("RefreshTabImages");
							// The SAS property value is passed, so tabs refresh from the current
							// config even if SAS was reassigned after construction.
							method.Invoke(tab, new object[] { SAS });
						}
						catch { }
					}
				}
			}
			catch { }
		}

		#endregion Commands
	}
}
