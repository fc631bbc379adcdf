namespace ElveVio.Common.Model
{
	// An item shown in a list: key, display name and the wrapped value.
	public class DisplayModel<T>
	{
		public string Id { get; set; }
		public string Name { get; set; }
		public T Value { get; set; }
	}
}
