/*
 * Loads the MarkingConfigVM files of the folder given as Path. After a read, the hook stamps each
 * item with the file it came from. When the folder yielded none, it persists a predefined default
 * configuration and returns that one instead.
 */
using System.Collections.Generic;
using System.Linq;
using ElveVio.Repository.Common;
using ElveVio.Repository.Repositories.Implementations;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// The marking configurations of one folder; a folder without any gets a "Default Configuration".
	// The chosen default: DefaultConfigInfo.ConfigurationName + Persist().
	public class MarkingConfigRepository : GenericRepository<MarkingConfigVM>
	{
		public const string DefaultConfigurationName = "Default Configuration";

		public MarkingConfigRepository(string path) : base(false)
		{
			Path = path;
			Init();
		}

		public string Path { get; }

		public override string GetPath()
		{
			return Path;
		}

		/// <summary>
		/// With reload set, the files are read again before the list is built.
		/// </summary>
		public List<MarkingConfigVM> GetConfigBaseInfo(bool reload)
		{
			if (reload)
				ReLoad();
			return Configurations.Select(c => c.Item).ToList();
		}

		protected override IEnumerable<DeserializedObjectFromFile<MarkingConfigVM>> OnAllConfigurationsWasReadFromRepository(IEnumerable<DeserializedObjectFromFile<MarkingConfigVM>> configs)
		{
			var list = configs.ToList();
			list.ForEach(c => c.Item.FilePath = c.Path);
			// An empty folder still returns one configuration, the newly written default.
			if (list.Count == 0)
			{
				var defaultConfig = new MarkingConfigVM { IsPedefinedConfig = true };
				defaultConfig.Persist(DefaultConfigurationName, Path);
				// The entry's path is taken from the config's FilePath after Persist has run.
				list.Add(new DeserializedObjectFromFile<MarkingConfigVM>(defaultConfig, defaultConfig.FilePath));
			}
			return list;
		}
	}
}
