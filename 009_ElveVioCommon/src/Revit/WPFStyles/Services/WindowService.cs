namespace ElveVio.Revit.WPFStyles.Services
{
	// Named by an alias in GirderInsertionView.xaml.cs; the view uses nothing of it.
	public class WindowService
	{
	}
}
