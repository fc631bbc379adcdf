namespace ElveVio.Common.Filtering.Model
{
	// How a filter combines with the filters before it.
	public enum BooleanOperation
	{
		And,
		Or
	}
}
