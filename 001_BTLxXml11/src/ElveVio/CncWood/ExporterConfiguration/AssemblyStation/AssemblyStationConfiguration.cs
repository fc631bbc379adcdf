/*
 * Holds the assembly-station export settings that the UI binds to. Stored options raise change
 * notification through SetProperty and are written to XML. The XmlIgnore flags are computed from
 * Core.SawType and decide which options apply to the current CNC type.
 * FillAvailableFramesParameters builds the two parameter choice lists from one sample wall, floor,
 * roof and truss in a Revit document. It puts a default entry at the head of each list and
 * re-selects the stored parameter when an equal one is still present.
 */
using ElveVio.BimCore.Models.Parameters;
using ElveVio.CommonControls.UI.ItemsSelection;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.ElementUtils;
using ElveVio.Revit.WPFStyles.Base;
using ElveVio.Utilities;
using ElveVio.Utilities.Comparers;
using Autodesk.Revit.DB;
using Castle.Components.DictionaryAdapter;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ElveVio.CncWood.ExporterConfiguration.AssemblyStation
{

	public class AssemblyStationConfiguration : BindableBase
	{
		#region Private Fields
		private bool _exportAsMultiPanelInOneFile;
		private bool _jointToOneFile;
		private bool _connectTopBottomPlates;
		private bool _markPlateCuts;
		private bool _mergeSidingTrimmingLine;
		private double _clearSpacing;
		/// <summary>
		/// Starts at 16/12, about 1.333. When a saved configuration is deserialized through the
		/// public property, the saved value replaces it.
		/// </summary>
		private double _panelIn4StudSpacing = 16 / 12d;
		private bool _keepTrailingZeros;
		private ParameterInfoBase _joinedFileNameParameter;
		private bool _separateFramesByFileNameParameter;
		[XmlIgnore]
		private List<ParameterInfoBase> _availableFileJoinedFileNameParameters;

		[XmlIgnore]
		private List<ParameterInfoBase> _availableFileSplitByFrameParameters;
		private ParameterInfoBase _separateFilesByFrameParameter;

		private string _splitBundlesByParameterGuid = "991A5130-B7CD-4786-A564-9889F85808DD";
		[XmlIgnore]
		private ComboBoxViewModel<ParamInfo> _splitBundlesByParameterVM;
		#endregion Private Fields

		#region Public Properties
		public bool ExportAsMultiPanelInOneFile
		{
			get
			{
				return _exportAsMultiPanelInOneFile;
			}
			set
			{
				SetProperty(ref _exportAsMultiPanelInOneFile, value);
			}
		}

		public bool JointToOneFile
		{
			get
			{
				return _jointToOneFile;
			}
			set
			{
				SetProperty(ref _jointToOneFile, value);
			}
		}

		[XmlIgnore]
		public bool JointToOneFileVisible
		{
			get
			{
				// The setting applies only to these seven saw types. Any other CncType hides it.
				return Core.SawType == CncType.Homag ||
					Core.SawType == CncType.WeinmannCombimat ||
					Core.SawType == CncType.ArdisVarios ||
					Core.SawType == CncType.ArdisCombiPro ||
					Core.SawType == CncType.Timber ||
					Core.SawType == CncType.TopsOneSix ||
					Core.SawType == CncType.ZRNPA40Gypsum;
			}
		}

		public bool ConnectTopBottomPlates
		{
			get
			{
				return _connectTopBottomPlates;
			}
			set
			{
				SetProperty(ref _connectTopBottomPlates, value);
			}
		}
		[XmlIgnore]
		public bool ConnectTopBottomPlatesVisible
		{
			get
			{
				return Core.SawType == CncType.ArdisVarios;
			}
		}

		public bool MarkPlateCuts
		{
			get
			{
				return _markPlateCuts;
			}
			set
			{
				SetProperty(ref _markPlateCuts, value);
			}
		}
		[XmlIgnore]
		public bool MarkPlateCutsVisible
		{
			get
			{
				return Core.SawType == CncType.ArdisVarios;
			}
		}
		public bool MergeSidingTrimmingLine
		{
			get
			{
				return _mergeSidingTrimmingLine;
			}
			set
			{
				SetProperty(ref _mergeSidingTrimmingLine, value);
			}
		}
		[XmlIgnore]
		public bool MergeSidingTrimmingLineVisible
		{
			get
			{
				return Core.SawType == CncType.ArdisVarios;
			}
		}

		public double ClearSpacing
		{
			get
			{
				return _clearSpacing;
			}
			set
			{
				SetProperty(ref _clearSpacing, value);
			}
		}
		[XmlIgnore]
		public bool ClearSpacingVisible
		{
			get
			{
				return Core.SawType == CncType.ArdisVarios ||
						Core.SawType == CncType.ArdisCombiPro ||
						Core.SawType == CncType.Macss250 ||
						Core.SawType == CncType.WeinmannCombimat;
			}
		}

		[XmlIgnore]
		public bool PanelIn4StudSpacingVisible
		{
			get
			{
				return Core.SawType == CncType.TopsOneSix;
			}
		}
		public double PanelIn4StudSpacing
		{
			get
			{
				return _panelIn4StudSpacing;
			}
			set
			{
				SetProperty(ref _panelIn4StudSpacing, value);
			}
		}
		public bool KeepTrailingZeros
		{
			get
			{
				return _keepTrailingZeros;
			}
			set
			{
				SetProperty(ref _keepTrailingZeros, value);
			}
		}
		[XmlIgnore]
		public bool KeepTrailingZerosVisible
		{
			get
			{
				return Core.SawType == CncType.Macss250;
			}
		}


		[XmlIgnore]
		public bool AssemblyStationSettingsVisible
		{
			get
			{
				// Every saw type shows the section except these three.
				return Core.SawType != CncType.Cam &&
					Core.SawType != CncType.Masterwood &&
					Core.SawType != CncType.Tally;

			}
		}

		[XmlIgnore]
		public bool MultiPanelExportVisible
		{
			get
			{
				// Always false, so the multi-panel export option stays hidden for every saw type.
				return false;
			}
		}
		[XmlIgnore]
		public Document Doc { get; set; }

		[XmlIgnore]
		public bool JoinedFileNameParameterVisible
		{
			get
			{
				return Core.SawType == CncType.Homag;
			}
		}

		public ParameterInfoBase JoinedFileNameParameter
		{
			get
			{
				return _joinedFileNameParameter;
			}
			set
			{
				SetProperty(ref _joinedFileNameParameter, value);
			}
		}

		public bool SeparateFramesByFileNameParameter
		{
			get
			{
				return _separateFramesByFileNameParameter;
			}
			set
			{
				SetProperty(ref _separateFramesByFileNameParameter, value);
			}
		}

		[XmlIgnore]
		public List<ParameterInfoBase> AvailableFileJoinedFileNameParameters
		{
			get
			{
				return _availableFileJoinedFileNameParameters;
			}
			// This setter assigns the field directly without SetProperty. Replacing the list
			// therefore raises no change notification. The fill methods also write the backing
			// field.
			set
			{
				_availableFileJoinedFileNameParameters = value;
			}
		}

		[XmlIgnore]
		public List<ParameterInfoBase> AvailableFileSplitByFrameParameters
		{
			get
			{
				return _availableFileSplitByFrameParameters;
			}
			set
			{
				_availableFileSplitByFrameParameters = value;
			}
		}

		/// <summary>
		/// export frames to different files by parameter
		/// </summary>
		public ParameterInfoBase SeparateFilesByFrameParameter
		{
			get
			{
				return _separateFilesByFrameParameter;
			}
			set
			{
				SetProperty(ref _separateFilesByFrameParameter, value);
			}
		}

		[XmlIgnore]
		public bool SeparateFramesToFilesByParamVisible
		{
			get
			{
				return Core.SawType == CncType.ArdisVarios;
			}
		}

		public string SplitBundlesByParameterGuid
		{
			get
			{
				// A missing or blank value read from a saved configuration falls back to the same
				// default string as the field initializer. Callers therefore always get a
				// non-blank GUID string. The setter still accepts blank values.
				if (string.IsNullOrWhiteSpace(_splitBundlesByParameterGuid))
					_splitBundlesByParameterGuid = "991A5130-B7CD-4786-A564-9889F85808DD";
				return _splitBundlesByParameterGuid;
			}
			set
			{
				_splitBundlesByParameterGuid = value;
			}
		}

		[XmlIgnore]
		public ParamInfo SplitBundlesByParamInfo { get; set; }
		[XmlIgnore]
		public ComboBoxViewModel<ParamInfo> SplitBundlesByParameterVM
		{
			get
			{
				return _splitBundlesByParameterVM;
			}
			set
			{
				SetProperty(ref _splitBundlesByParameterVM, value);
			}
		}

		[XmlIgnore]
		public bool SplitBundlesByParamVisible
		{
			get
			{
				return Core.SawType == CncType.TopsOneSix;
			}
		}

		#endregion Public Properties

		/// <summary>
		/// Runs the two fills one after the other. Each fill checks its own saw-type visibility and
		/// caches its own list, so one fill can run while the other does nothing.
		/// </summary>
		internal void FillAvailableFramesParameters(Document doc)
		{
			FillAvailableSplitFramesByParameters(doc);
			FillAvailableFileJoinedFileNameParameters(doc);
		}
		private void FillAvailableSplitFramesByParameters(Document doc)
		{
			// The collection work runs only when the split-by-parameter option is visible and the
			// cached list is empty or missing. A list filled earlier is reused, including its
			// selection.
			if (SeparateFramesToFilesByParamVisible &&
				CollectionUtils.IsNullOrEmptyIList(_availableFileSplitByFrameParameters))
			{
				try
				{
					// CollectHostParameters returns a fresh list. The "None" entry is inserted at
					// index 0, which makes index 0 the fallback choice below.
					_availableFileSplitByFrameParameters = CollectHostParameters(doc);
					this.AvailableFileSplitByFrameParameters.Insert(0, this.GetDefaultSplitInfoNoneParameterInfoBase());
					// Finds the selection. If nothing was stored, "None" is chosen. If an entry is
					// ParameterInfoBase.AreEqual to the stored one, the list's own instance is
					// chosen, so the combo box sees an item from its list. Otherwise "None" is
					// chosen. For example, a saved parameter that the current document no longer
					// has falls back to "None".
					this.SeparateFilesByFrameParameter = _separateFilesByFrameParameter == null ?
						this.AvailableFileSplitByFrameParameters[0] :
												(AvailableFileSplitByFrameParameters.Any(x => ParameterInfoBase.AreEqual(x, _separateFilesByFrameParameter))
															? AvailableFileSplitByFrameParameters.Find(x => ParameterInfoBase.AreEqual(x, _separateFilesByFrameParameter))
															: AvailableFileSplitByFrameParameters[0]);
				}
				catch
				{
				}
			}
		}
		private void FillAvailableFileJoinedFileNameParameters(Document doc)
		{
			// Same pattern as the split list. It applies only when the Homag-only joined-file-name
			// option is visible.
			if (this.JoinedFileNameParameterVisible && CollectionUtils.IsNullOrEmptyIList(_availableFileJoinedFileNameParameters))
			{
				try
				{
					_availableFileJoinedFileNameParameters = CollectHostParameters(doc);
					this.AvailableFileJoinedFileNameParameters.Insert(0, this.GetDefaultCombinedFrameMarksParameterInfoBase());
					// The stored joined-file-name parameter is matched the same way. It falls back
					// to the "Default (Combined frame Marks)" entry at index 0.
					this.JoinedFileNameParameter = _joinedFileNameParameter == null ?
						this.AvailableFileJoinedFileNameParameters[0] :
												(AvailableFileJoinedFileNameParameters.Any(x => ParameterInfoBase.AreEqual(x, _joinedFileNameParameter))
															? AvailableFileJoinedFileNameParameters.Find(x => ParameterInfoBase.AreEqual(x, _joinedFileNameParameter))
															: AvailableFileJoinedFileNameParameters[0]);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// goes through revit document elements of exported categories and collects parameters, if present found removed duplicities and sorted.
		/// Elements collected: wall, floor, roof, structural truss
		/// </summary>
		/// <param name="doc"></param>
		/// <returns></returns>
		private List<ParameterInfoBase> CollectHostParameters(Document doc)
		{
			List<ParameterInfoBase> hostParams = new EditableList<ParameterInfoBase>();
			try
			{
				// Only the first non-type element of each category is sampled. Parameters found
				// only on other instances are not offered.
				var wall = new FilteredElementCollector(doc)
					.WhereElementIsNotElementType()
					.OfCategoryId(new ElementId(BuiltInCategory.OST_Walls))
					.FirstOrDefault();
				var floor = new FilteredElementCollector(doc)
					.WhereElementIsNotElementType()
					.OfCategoryId(new ElementId(BuiltInCategory.OST_Floors))
					.FirstOrDefault();
				var roof = new FilteredElementCollector(doc)
					.WhereElementIsNotElementType()
					.OfCategoryId(new ElementId(BuiltInCategory.OST_Roofs))
					.FirstOrDefault();
				var truss = new FilteredElementCollector(doc)
					.WhereElementIsNotElementType()
					.OfCategoryId(new ElementId(BuiltInCategory.OST_StructuralTruss))
					.FirstOrDefault();
				var hostElements = new List<Element>();
				if (wall != null)
					hostElements.Add(wall);
				if (floor != null)
					hostElements.Add(floor);
				if (roof != null)
					hostElements.Add(roof);
				if (truss != null)
					hostElements.Add(truss);

				// With no host elements in the document the list stays empty. The fill methods
				// then hold only their default entry.
				if (hostElements.Count > 0)
				{
					foreach (var element in hostElements)
					{

						var instanceParam = ParameterInfoBase.GetAllParametersFromElement(element,
						false, ParameterType.Text);
						var allTypeParams = instanceParam.FindAll(x => x.ParameterGroup == BuiltInParameterGroup.PG_IDENTITY_DATA);
						// The family parameter is added separately, because it comes from a
						// built-in parameter rather than the filtered list.
						var familyParam = ParameterUtilsAc.GetParameter(element, BuiltInParameter.ELEM_FAMILY_PARAM);

						if (familyParam != null)
							allTypeParams.Add(ParameterInfoBase.CreateParameterInfoBase(familyParam, true));


						if (!CollectionUtils.IsNullOrEmptyIList(allTypeParams))
						{
							// Drops the Mark parameter and any parameter already collected from an
							// earlier element. A parameter shared by the wall and the floor
							// therefore appears once, as the wall's copy. The check only compares
							// against parameters from earlier elements, not within the element's
							// own list.
							allTypeParams.RemoveAll(p =>
																p.BuiltinParam == BuiltInParameter.ALL_MODEL_MARK ||
																hostParams.Any(ap => ParameterInfoBase.AreEqual(ap, p)));
							if (!CollectionUtils.IsNullOrEmptyIList(allTypeParams))
							{
								hostParams.AddRange(allTypeParams);
							}
						}
					}
					// Sorts by Name with AlphanumComparatorIvariantCultureInfo. This replaces
					// hostParams with a new list.
					if (!CollectionUtils.IsNullOrEmptyIList(hostParams))
						hostParams = hostParams
							.OrderBy(x => x.Name, new AlphanumComparatorIvariantCultureInfo<string>())
							.ToList();
				}
			}
			catch
			{
			}
			// If anything above throws, whatever was collected so far is returned, possibly
			// unsorted. The caller then still gets a list to insert into.
			return hostParams;
		}
		/// <summary>
		/// Returns a new instance on each call. Re-selection after a reload therefore relies on
		/// ParameterInfoBase.AreEqual rather than on the same reference.
		/// </summary>
		public ParameterInfoBase GetDefaultCombinedFrameMarksParameterInfoBase()
		{
			return new ParameterInfoBase()
			{
				Name = "Default (Combined frame Marks)",
				mlCode = "labelDefaultCombinedFrameMarks"
			};
		}

		/// <summary>
		/// Also built fresh each call. It sits at index 0 of the split list and stands for not
		/// splitting by any parameter.
		/// </summary>
		public ParameterInfoBase GetDefaultSplitInfoNoneParameterInfoBase()
		{
			return new ParameterInfoBase()
			{
				Name = "None",
				mlCode = "labelNone"
			};
		}
	}
}
