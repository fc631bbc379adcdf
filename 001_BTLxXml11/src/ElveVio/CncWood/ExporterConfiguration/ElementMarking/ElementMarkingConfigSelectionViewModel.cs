/*
 * Backs a selection view for the marking configuration that an export configuration uses. The
 * constructor builds a repository from a path derived from the parent configuration's directory,
 * then fills the list and picks a current entry through Reload. Assigning a non-null CurrentConfig
 * writes its name into the repository's default-config info and persists it. The edit command
 * opens the advanced configuration window with filters chosen by saw type. After that call
 * returns, it reloads from the repository so the list reflects the window's changes.
 */
using Ac.Products;
using ElveVio.CncWood.BuisnessLogic.Providers;
using ElveVio.CncWood.Commands;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;
using ElveVio.Revit.FramingExtensions4D.Forms;
using ElveVio.Revit.WPFStyles.Base;
using ElveVio.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ElveVio.CncWood.ExporterConfiguration.ElementMarking
{
    public class ElementMarkingConfigSelectionViewModel : ViewModelBaseWithUIValidation
    {
        private DocumentContainer _docH;
        private ExportConfiguration _parentConfig;
        /// <summary>
        /// Rooted at the path that the constructor builds; it supplies the listed configurations
        /// and the stored default selection.
        /// </summary>
        private MarkingConfigRepository _repository;

        private ObservableCollection<MarkingConfigVM> _availableConfigurations;
        public ObservableCollection<MarkingConfigVM> AvailableConfigurations {

            get { return _availableConfigurations; }
            set { SetProperty(ref _availableConfigurations, value); }
        }

        private MarkingConfigVM _currentConfig;

        /// <summary>
        /// The getter falls back to the first available entry by writing the field directly, so
        /// that fallback neither persists anything nor goes through SetProperty.
        /// </summary>
        public MarkingConfigVM CurrentConfig { 
        
            get
            {
                _currentConfig ??= AvailableConfigurations?.FirstOrDefault();
                return _currentConfig;
            }

            set
            {
                SetProperty(ref _currentConfig, value);
                // PersistCurrentConfig runs whenever the value is non-null, regardless of what
                // SetProperty reports; assigning null only updates the field.
                if (_currentConfig != null)
                {
                    PersistCurrentConfig();
                }
            }
        }

        public RelayCommandWithRS EditConfigCommand { get; private set; }

        public ElementMarkingConfigSelectionViewModel(DocumentContainer docH, ExportConfiguration parentConfig)
        {
            this._docH = docH;
            _parentConfig = parentConfig;

            string path = MarkingConfigVM.GetPath(parentConfig.GetDirectoryByConfigName());
            this._repository = new MarkingConfigRepository(path);
            // Passing false uses what the new repository already holds and skips re-reading it.
            Reload(false);

            EditConfigCommand = new RelayCommandWithRS(ExecuteEditConfigCommand, CanExecuteEditConfigCommand);
        }

        /// <summary>
        /// Clears the list, re-reads the repository only when reload is true, seeds a default if
        /// the repository is empty, filters by saw type, then restores the selection.
        /// </summary>
        private void Reload(bool reload)
        {
            AvailableConfigurations = null;
            if (reload)
            {
                _repository.ReLoad();
            }

            List<MarkingConfigVM> avaliableConfigs = _repository.GetConfigBaseInfo(false);

            // The test is on the repository's Configurations, not on the local list. When it is
            // empty, a predefined "Default Configuration" is persisted to the repository path and
            // added to the local list.
            if (!_repository.Configurations.Any())
            {
                MarkingConfigVM defaultConfig = new MarkingConfigVM();
               
                defaultConfig.IsPedefinedConfig = true;
                defaultConfig.ConfigurationName = "Default Configuration";
                defaultConfig.Persist(defaultConfig.ConfigurationName, _repository.Path);
                avaliableConfigs.Add(defaultConfig);

            }
            // Runs after the default is added, so a seeded default is filtered by saw type like
            // any other entry.
            avaliableConfigs = ExportConfiguration.ManageConfigBySaw(avaliableConfigs);

            AvailableConfigurations = new ObservableCollection<MarkingConfigVM>(avaliableConfigs);

            // Matches by GUID so that the selected object is the instance held in the list. If the
            // stored default is absent or was filtered out, the first entry is used instead; an
            // empty list gives null, and nothing is persisted.
            MarkingConfigVM current = _repository.GetDefaultConfig(reload)?.Item;
            if (current != null && avaliableConfigs.Any(mc => mc.GUID == current.GUID))
            {
                // Assigning through the property persists again, so every Reload writes the chosen
                // name back to the default-config info.
                CurrentConfig = avaliableConfigs.Find(mc => mc.GUID == current.GUID);
            }
            else
            {
                CurrentConfig = avaliableConfigs.FirstOrDefault();
            }

        }

        /// <summary>
        /// The command is enabled only while no UI validation errors are recorded.
        /// </summary>
        private bool CanExecuteEditConfigCommand(object obj)
        {
            return !_uiErrors.Any();
        }

        private void ExecuteEditConfigCommand(object obj)
        {
            try
            {
                MarkingConfigTreeWindowVM markingConfigTreeWindowVM = new MarkingConfigTreeWindowVM(MarkingConfigVM.GetConfig(), ElementMarkingConfigSelectionView.GetMarkingConfigUiSettings(), null, null)
                {
                    RDOC = new WPF_DOC_HACk()
                    {
                        ProjectDocument = _docH.Doc
                    }

                };

                // EditFrame is always added. EditFrameDetails is always added too, holding null
                // for saw types outside the listed five. EditFramePart is added only for
                // JoineryCNC or BeamCNC when the collected list is non-empty.
                Dictionary<MarkingUiCategory, List<Common.Filtering.Interfaces.IFilterBy<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter, object>>> filtersByCategory = new Dictionary<MarkingUiCategory, List<Common.Filtering.Interfaces.IFilterBy<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter, object>>>();

                List<Common.Filtering.Interfaces.IFilterBy<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter, object>> filtersEditFrame;

                if (Core.SawType == CncType.PanelCNC || Core.SawType == CncType.Log)
                {
                    filtersEditFrame = FiltersProvider.CollectFrameCltPanelsAvailableFilters(_docH, true);
                }
                else
                {
                    filtersEditFrame = FiltersProvider.CollectFrameElementAvailableFilters(_docH, true);
                }

                filtersByCategory.Add(MarkingUiCategory.EditFrame, filtersEditFrame);

                List<Common.Filtering.Interfaces.IFilterBy<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter, object>> filtersEditFrameDetails = null;
                if (Core.SawType == CncType.WallFrameCNC || Core.SawType == CncType.FloorFrameCNC || Core.SawType == CncType.TrussCNC || Core.SawType == CncType.NC || Core.SawType == CncType.Dovetail)
                {
                    filtersEditFrameDetails = FiltersProvider.CollectFrameDetailsAvailableFilters(_docH);
                }
                filtersByCategory.Add(MarkingUiCategory.EditFrameDetails, filtersEditFrameDetails);


                if (Core.SawType == CncType.JoineryCNC || Core.SawType == CncType.BeamCNC)
                {
                    var filtersEditFramePart = FiltersProvider.CollectFramePartAvailableFilters(_docH);
                    if (!CollectionUtils.IsNullOrEmptyIList(filtersEditFramePart))
                    {
                        filtersByCategory.Add(MarkingUiCategory.EditFramePart, filtersEditFramePart);
                    }
                }

                // Stays empty unless the saw type is NC or Dovetail.
                Dictionary<MarkingUiCategory, List<BimCore.Models.Parameters.ParamInfo>> namingPartsByCategory = new Dictionary<MarkingUiCategory, List<BimCore.Models.Parameters.ParamInfo>>();
                if (Core.SawType == CncType.NC || Core.SawType == CncType.Dovetail)
                {
                    namingPartsByCategory = new MarkingConfigNamingPartsFiller(_docH).CollectNamingPartsByCategories();
                }

                // The window gets the parent configuration's directory itself, the same directory
                // from which the repository path was derived.
                Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.MarkingConfigTMainWindowShower.ShowForm(CurrentPackage.Component.DisplayName + ". " + Ac.Mui.Localization.GetString("cAdvancedConfiguration"), markingConfigTreeWindowVM, _docH, cEHelp.GetHelpURL(), ElementMarkingConfigSelectionView.GetMarkingConfigUiSettings(), _parentConfig.GetDirectoryByConfigName(), filtersByCategory, namingPartsByCategory);

                // Runs after ShowForm returns and re-reads the repository so that configurations
                // created or changed in the window appear, then restores the selection by GUID.
                Reload(true);

            }
            catch (Exception e)
            {
            }
        }


        private void PersistCurrentConfig()
        {
            try
            {
                // Only the configuration name is stored in the default info; the rest of the
                // selected configuration is not written here.
                _repository.DefaultConfigInfo.ConfigurationName = CurrentConfig.ConfigurationName;
                _repository.DefaultConfigInfo.Persist();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
