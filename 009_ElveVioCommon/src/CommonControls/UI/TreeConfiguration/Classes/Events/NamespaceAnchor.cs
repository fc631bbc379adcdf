namespace ElveVio.CommonControls.UI.TreeConfiguration.Classes.Events
{
	// MarkingConfigTreeWindowVM.cs imports this namespace and uses nothing from it; this keeps the namespace declared.
	internal static class NamespaceAnchor
	{
	}
}
