namespace ElveVio.CommonControls.Filtering.Implementations.Persistance
{
	// The saved filter of element types (passed to TypesChecker, nogging and join view models); no member is read yet.
	public class TypesFilter
	{
	}
}
