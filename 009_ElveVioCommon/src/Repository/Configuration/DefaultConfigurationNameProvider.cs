using System.IO;

namespace ElveVio.Repository.Configuration
{
	// Remembers which configuration of a folder is the default one (DefaultConfiguration.txt in that folder).
	public class DefaultConfigurationNameProvider
	{
		private readonly string _file;

		public DefaultConfigurationNameProvider(string path)
		{
			_file = Path.Combine(path ?? string.Empty, "DefaultConfiguration.txt");
			if (File.Exists(_file))
				ConfigurationName = File.ReadAllText(_file).Trim();
		}

		public string ConfigurationName { get; set; }

		public void Persist()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_file)));
			File.WriteAllText(_file, ConfigurationName ?? string.Empty);
		}
	}
}
