using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.CommonControls
{
	// Data context of a combo box of Revit types (custom framing joins); only created so far.
	public class ComboBoxRevitVM : BindableBase
	{
	}
}
