using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.CommonControls.UI.ItemsSelection
{
	// Data context of a combo box of T; only declared so far (AssemblyStationConfiguration).
	public class ComboBoxViewModel<T> : BindableBase
	{
	}
}
