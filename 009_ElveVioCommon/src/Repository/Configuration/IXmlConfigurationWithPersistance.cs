namespace ElveVio.Repository.Configuration
{
	// A configuration that can copy itself and write itself to its file.
	public interface IXmlConfigurationWithPersistance<T>
	{
		T Copy();
		void Persist();
	}
}
