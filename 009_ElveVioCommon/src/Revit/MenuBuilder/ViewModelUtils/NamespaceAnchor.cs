namespace ElveVio.Revit.MenuBuilder.ViewModelUtils
{
	// LineSideFacesTab4.cs imports this namespace and uses nothing from it; this keeps the namespace declared.
	internal static class NamespaceAnchor
	{
	}
}
