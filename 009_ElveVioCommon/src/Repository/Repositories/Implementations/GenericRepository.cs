/*
 * Keeps an in-memory list of the configurations read from the XML files in the folder GetPath(),
 * each paired with its file path, plus the default configuration name read from that folder. Init
 * rebuilds the list from disk, and subclasses can filter or change it through
 * OnAllConfigurationsWasReadFromRepository. The save methods change the list and then call the
 * configuration's own Persist.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ElveVio.Repository.Common;
using ElveVio.Repository.Configuration;
using ElveVio.Utilities.XmlExtentions;

namespace ElveVio.Repository.Repositories.Implementations
{
	// The configurations stored as XML files (*.xml) in the folder GetPath(), and the name of the default one.
	public abstract class GenericRepository<T> where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
	{
		protected List<DeserializedObjectFromFile<T>> _configurations = new List<DeserializedObjectFromFile<T>>();

		protected GenericRepository(bool init)
		{
			// When init is true, Init runs inside the base constructor, before the subclass
			// constructor body, so GetPath must not depend on fields that the subclass sets there.
			if (init)
				Init();
		}

		public List<DeserializedObjectFromFile<T>> Configurations => _configurations;

		public DefaultConfigurationNameProvider DefaultConfigInfo { get; protected set; }

		public abstract string GetPath();

		public void Init()
		{
			string path = GetPath();
			var read = new List<DeserializedObjectFromFile<T>>();
			if (Directory.Exists(path))
			{
				foreach (string file in Directory.GetFiles(path, "*.xml"))
				{
					try
					{
						T item = file.DeserializeXmlFile<T>();
						if (item != null)
							read.Add(new DeserializedObjectFromFile<T>(item, file));
					}
					catch
					{
						// not a configuration of this kind
					}
				}
			}
			// The list is replaced, not merged, so in-memory additions that were never persisted
			// are lost on ReLoad.
			_configurations = OnAllConfigurationsWasReadFromRepository(read).ToList();
			DefaultConfigInfo = new DefaultConfigurationNameProvider(path);
		}

		public void ReLoad()
		{
			Init();
		}

		public DeserializedObjectFromFile<T> GetDefaultConfig(bool reload)
		{
			if (reload || DefaultConfigInfo == null)
				DefaultConfigInfo = new DefaultConfigurationNameProvider(GetPath());
			// Matches by ConfigurationName, not by GUID; no match gives null, and among several
			// same-named configurations the first wins.
			return _configurations.FirstOrDefault(c => c.Item.ConfigurationName == DefaultConfigInfo.ConfigurationName);
		}

		protected virtual IEnumerable<DeserializedObjectFromFile<T>> OnAllConfigurationsWasReadFromRepository(IEnumerable<DeserializedObjectFromFile<T>> configs)
		{
			return configs;
		}

		public virtual bool InsertToConfigurationsPartOrSheathing(T newConfig)
		{
			// The entry is added with an empty path, so it does not know its file until the next
			// Init.
			_configurations.Add(new DeserializedObjectFromFile<T>(newConfig, string.Empty));
			newConfig.Persist();
			return true;
		}

		// Stores config over the one with the same GUID (or as a new one) and persists it; with plsOnlyInstances only "…Instance" configs.
		public virtual bool SaveConfigurationWithInstanceLogic(T config, bool plsOnlyInstances = false)
		{
			// Example: with plsOnlyInstances, a GUID ending in "Instance" is saved, while any
			// other GUID returns false and nothing is stored.
			if (plsOnlyInstances && !config.GUID.EndsWith("Instance"))
				return false;
			DeserializedObjectFromFile<T> existing = _configurations.FirstOrDefault(c => c.Item.GUID == config.GUID);
			if (existing != null)
				existing.Item = config;
			else
				_configurations.Add(new DeserializedObjectFromFile<T>(config, string.Empty));
			config.Persist();
			return true;
		}
	}
}
