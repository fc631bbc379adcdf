using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using ElveVio.Common.Filtering.Model;
using ElveVio.ElementUtils.StorageClasses;
using ElveVio.Repository.Configuration;
using ElveVio.Revit.WPFStyles.Base;
using ElveVio.Utilities;
using ElveVio.Utilities.XmlExtentions;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// A named marking configuration: marking rules per member group, frame naming, saved element filters.
	// Stored as "<ConfigurationName>.xml" in the folder GetPath(directory of the export configuration).
	public class MarkingConfigVM : BindableBase, IXmlConfiguration, IXmlConfigurationWithPersistance<MarkingConfigVM>
	{
		public const string FolderName = "MarkingConfigurations";
		private static string _lastDirectory;

		private string _guid = Guid.NewGuid().ToString();
		private string _configurationName;
		private bool _isPedefinedConfig;

		public string GUID { get { return _guid; } set { SetProperty(ref _guid, value); } }
		public string ConfigurationName { get { return _configurationName; } set { SetProperty(ref _configurationName, value); } }
		public bool IsPedefinedConfig { get { return _isPedefinedConfig; } set { SetProperty(ref _isPedefinedConfig, value); } }

		public CNCMarkingRuleByParameters FrameMarkingRules { get; set; } = CNCMarkingRuleByParameters.CreateDefaultFrameNamigConfiguration();
		public CNCMarkingRule PlatesMarkingRules { get; set; } = new CNCMarkingRule();
		public CNCMarkingRule StudsMarkingRules { get; set; } = new CNCMarkingRule();
		public CNCMarkingRule CltPanelsMarkingRules { get; set; } = new CNCMarkingRule();
		public CNCMarkingRule WoodenDetailsMarkingRules { get; set; } = new CNCMarkingRule();

		// saved filter rows: structural framing, parts, wooden details (null = none saved)
		public MarkingFilterRules FilterRules { get; set; }
		public MarkingFilterRules FilterPartsRules { get; set; }
		public MarkingFilterRules FilterDetailsRules { get; set; }

		[XmlIgnore] public FilteringBy3ViewModel<Element, Parameter, object> FilteringVM { get; set; }
		[XmlIgnore] public FilteringBy3ViewModel<Element, Parameter, object> FilteringPartsVM { get; set; }
		[XmlIgnore] public FilteringBy3ViewModel<Element, Parameter, object> FilteringDetailsVM { get; set; }

		// the file it was read from or last written to
		[XmlIgnore] public string FilePath { get; set; }

		// the marking configurations folder of an export configuration folder (null = the folder of ElveVio.dll)
		public static string GetPath(string directory)
		{
			_lastDirectory = directory ?? Path.GetDirectoryName(typeof(MarkingConfigVM).Assembly.Location);
			return Path.Combine(_lastDirectory, FolderName);
		}

		// the default configuration of the folder last asked for (a default one is created when the folder has none)
		public static MarkingConfigVM GetConfig()
		{
			var repository = new MarkingConfigRepository(GetPath(_lastDirectory));
			return repository.GetDefaultConfig(false)?.Item ?? repository.Configurations.FirstOrDefault()?.Item;
		}

		public CNCMarkingRule GetMarkingConfigForElementType(CNCElementType elementType)
		{
			switch (elementType)
			{
				case CNCElementType.Plate: return PlatesMarkingRules;
				case CNCElementType.Stud: return StudsMarkingRules;
				case CNCElementType.Detail: return WoodenDetailsMarkingRules;
				case CNCElementType.UndefinedPart: return CltPanelsMarkingRules;
				default: return null;
			}
		}

		// saves under the name into the folder, taking what was edited in the tree window
		public void Persist(string configurationName, string path)
		{
			ConfigurationName = configurationName;
			FilePath = Path.Combine(path, configurationName.FixFileNameValid() + ".xml");
			Persist();
		}

		public void Persist()
		{
			if (string.IsNullOrEmpty(FilePath))
			{
				Persist(ConfigurationName ?? GUID, GetPath(_lastDirectory));
				return;
			}
			ApplyViewModels();
			this.SerializeXmlFile(FilePath);
		}

		public MarkingConfigVM Copy()
		{
			ApplyViewModels();
			return this.CopyThroughXml();
		}

		private void ApplyViewModels()
		{
			FrameMarkingRules?.ApplyViewModels();
			foreach (var rules in new[] { PlatesMarkingRules, StudsMarkingRules, CltPanelsMarkingRules, WoodenDetailsMarkingRules })
				rules?.ApplyViewModels();
			FilterRules = MarkingFilterRules.FromViewModel(FilteringVM) ?? FilterRules;
			FilterPartsRules = MarkingFilterRules.FromViewModel(FilteringPartsVM) ?? FilterPartsRules;
			FilterDetailsRules = MarkingFilterRules.FromViewModel(FilteringDetailsVM) ?? FilterDetailsRules;
		}
	}
}
