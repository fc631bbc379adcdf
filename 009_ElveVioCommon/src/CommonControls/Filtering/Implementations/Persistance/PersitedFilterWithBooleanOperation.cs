using ElveVio.Common.Filtering.Model;

namespace ElveVio.CommonControls.Filtering.Implementations.Persistance
{
	// A saved filter row: the filter (by its ToString()), the value as text, the boolean operation.
	public class PersitedFilterWithBooleanOperation
	{
		public string FilterName { get; set; }
		public string Value { get; set; }
		public BooleanOperation BooleanOperation { get; set; }
	}
}
