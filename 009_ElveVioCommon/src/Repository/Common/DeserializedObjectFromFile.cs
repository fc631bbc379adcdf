namespace ElveVio.Repository.Common
{
	// A configuration together with the file it was read from (empty when it lives only in memory).
	public class DeserializedObjectFromFile<T>
	{
		public DeserializedObjectFromFile(T item, string path)
		{
			Item = item;
			Path = path;
		}

		public T Item { get; set; }
		public string Path { get; }
	}
}
