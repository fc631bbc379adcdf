namespace ElveVio.Repository.Configuration
{
	// A named configuration stored as an XML file.
	public interface IXmlConfiguration
	{
		string GUID { get; set; }
		string ConfigurationName { get; set; }
	}
}
