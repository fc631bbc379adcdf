using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ElveVio.Utilities.XmlExtentions;
using ElveVio.BimCore.Models.Parameters;
using ElveVio.CncWood.ExporterConfiguration.AssemblyStation;
using ElveVio.CncWood.Service.CncDataFormat;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace ElveVio.CncWood.ExporterConfiguration
{
    /// <summary>The main CNC export configuration: machine, output folder and export options; stored as XML.</summary>
    public class ExportConfiguration
    {
        public const string FileName = "ExportConfiguration.xml";

        public CncType Machine { get; set; } = CncType.Hundegger;
        /// <summary>What is exported: frames of walls, floors or roofs shown in the active schedule, or all trusses.</summary>
        public ExportedHostType HostType { get; set; } = ExportedHostType.Wall;
        /// <summary>Output folder; empty = a folder next to the model file.</summary>
        public string OutputFolder { get; set; } = "";
        public string ProjectNameValue { get; set; } = "";
        public string ObjectNumberValue { get; set; } = "";
        public bool IncludeCNCPartName { get; set; } = true;
        public bool IncludeCNCPartNumber { get; set; } = true;
        public string MarkingSufix { get; set; } = "";
        public FrameElementsConfiguration FrameElementsConfig { get; set; } = new FrameElementsConfiguration();
        public DetailsExportSetup DetailsExportSetup { get; set; } = new DetailsExportSetup();
        public AssemblyStationConfiguration AssemblyStationConfig { get; set; } = new AssemblyStationConfiguration();
        public ElementPosition.ElementPositionMarking ElementPositionMarking { get; set; } = new ElementPosition.ElementPositionMarking();
        public MembersOrderingSetup MembersOrderingSetup { get; set; } = new MembersOrderingSetup();
        public FileNamingConfigByParams FileNamingConfigByParams { get; set; } = new FileNamingConfigByParams();
        /// <summary>BTLx mark texts: side chosen by the member's own position (Element) or by the frame (Host).</summary>
        public MarkingOrientationType MarkingOrientationBy { get; set; }

        /// <summary>The file it was read from.</summary>
        [XmlIgnore]
        public string FilePath { get; set; }

        /// <summary>The settings file beside the assembly (ElveVio.dll).</summary>
        public static string DefaultPath =>
            Path.Combine(Path.GetDirectoryName(typeof(ExportConfiguration).Assembly.Location) ?? "", FileName);

        /// <summary>Reads the file; a missing file gives the default configuration, which is then saved.</summary>
        public static ExportConfiguration Load(string path)
        {
            var config = path.DeserializeXmlFile<ExportConfiguration>();
            if (config == null)
                (config = new ExportConfiguration()).Save(path);
            config.FilePath = path;
            // the MiTek bundle split parameter, stored as its shared parameter guid
            config.AssemblyStationConfig.SplitBundlesByParamInfo = new ParamInfo { SharedGuid = config.AssemblyStationConfig.SplitBundlesByParameterGuid };
            return config;
        }

        /// <summary>The folder of this configuration; its marking and advanced configurations are kept there.</summary>
        public string GetDirectoryByConfigName()
        {
            return Path.GetDirectoryName(Path.GetFullPath(FilePath ?? DefaultPath));
        }

        /// <summary>Completes marking configurations with what the export reads (missing rule groups get their defaults).</summary>
        public static List<MarkingConfigVM> ManageConfigBySaw(List<MarkingConfigVM> configs)
        {
            return configs?.Select(c => ManageConfigBySaw(c)).ToList();
        }

        public static MarkingConfigVM ManageConfigBySaw(MarkingConfigVM config)
        {
            if (config == null) return null;
            config.FrameMarkingRules = config.FrameMarkingRules ?? CNCMarkingRuleByParameters.CreateDefaultFrameNamigConfiguration();
            config.PlatesMarkingRules = config.PlatesMarkingRules ?? new CNCMarkingRule();
            config.StudsMarkingRules = config.StudsMarkingRules ?? new CNCMarkingRule();
            config.CltPanelsMarkingRules = config.CltPanelsMarkingRules ?? new CNCMarkingRule();
            config.WoodenDetailsMarkingRules = config.WoodenDetailsMarkingRules ?? new CNCMarkingRule();
            return config;
        }

        public void Save(string path)
        {
            this.SerializeXmlFile(path);
        }
    }
}
