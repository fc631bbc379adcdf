using System;
using System.IO;
using ElveVio.CncWood.ExporterConfiguration.ElementMarking;
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.CncWood.ExporterConfiguration
{
    /// <summary>
    /// The export settings screen: the export configuration, the choice of its marking configuration and the advanced CNC
    /// settings, kept in the configuration's folder. The machine (Core.SawType) decides what the screens offer.
    /// </summary>
    public class ExportConfigurationVM : BindableBase
    {
        private readonly DocumentContainer _docH;

        public ExportConfigurationVM(DocumentContainer docH, ExportConfiguration config)
        {
            _docH = docH;
            Config = config;
            Core.SawType = config.Machine;
            AdvancedConfigPath = Path.Combine(config.GetDirectoryByConfigName(), AdvancedConfigVM.FileName);
            AdvancedConfig = AdvancedConfigVM.Load(AdvancedConfigPath);
            config.AssemblyStationConfig.FillAvailableFramesParameters(docH.Doc);
            MarkingSelection = new ElementMarkingConfigSelectionViewModel(docH, config);
        }

        public ExportConfiguration Config { get; }
        public string AdvancedConfigPath { get; }
        public AdvancedConfigVM AdvancedConfig { get; }
        public ElementMarkingConfigSelectionViewModel MarkingSelection { get; }

        public Array Machines => Enum.GetValues(typeof(CncType));
        public Array HostTypes => Enum.GetValues(typeof(ExportedHostType));
        public Array LayersTypes => Enum.GetValues(typeof(ExporteLayersType));
        public Array OutlineDirections => Enum.GetValues(typeof(OutlineDir));
        public Array FlatLongitudinalCutTypes => Enum.GetValues(typeof(FlatLongitudinalCutType));
        public Array MarkingOrientations => Enum.GetValues(typeof(MarkingOrientationType));

        public CncType Machine
        {
            get { return Config.Machine; }
            set
            {
                Config.Machine = Core.SawType = value;
                Config.AssemblyStationConfig.FillAvailableFramesParameters(_docH.Doc);
                OnPropertyChanged(null); // the saw-dependent *Visible flags
                Config.AssemblyStationConfig.OnPropertyChanged(null);
                Config.ElementPositionMarking.OnPropertyChanged(null);
            }
        }

        /// <summary>Writes the export configuration and the advanced settings (the chosen marking configuration is saved when chosen).</summary>
        public void Save()
        {
            Config.Save(Config.FilePath);
            AdvancedConfig.Save(AdvancedConfigPath);
        }
    }
}
