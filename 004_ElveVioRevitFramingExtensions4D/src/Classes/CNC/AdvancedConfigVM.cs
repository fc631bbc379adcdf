using System.IO;
using System.Xml.Serialization;
using ElveVio.Utilities.XmlExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC
{
	// The advanced CNC settings of an export (trimming, nailing, nailer marking, element naming); stored as XML.
	public class AdvancedConfigVM
	{
		public const string FileName = "AdvancedConfiguration.xml";

		public MainFrameConfiguration MainFrameConfig { get; set; } = new MainFrameConfiguration();
		public SheetingTrimmingConfig SheetingTrimmingSettings { get; set; } = SheetingTrimmingConfig.InitNew();
		public SidingTrimmingConfig SidingTrimmingSettings { get; set; } = SidingTrimmingConfig.InitNew();
		public MembraneNailingConfig MembraneNailingSettings { get; set; } = MembraneNailingConfig.InitNew();
		public NailersMarkingConfig NailersMarkingSettings { get; set; } = NailersMarkingConfig.InitNew();
		public ElementIdNameConfig ElementIdNameSettings { get; set; } = ElementIdNameConfig.InitNew();

		// Reads the file; a missing file gives the default settings, which are then saved.
		public static AdvancedConfigVM Load(string path)
		{
			var saved = path.DeserializeXmlFile<AdvancedConfigVM>();
			var config = saved ?? new AdvancedConfigVM();
			config.SheetingTrimmingSettings?.AddMissing();
			if (saved == null)
				config.Save(path);
			return config;
		}

		public void Save(string path)
		{
			this.SerializeXmlFile(path);
		}
	}
}
