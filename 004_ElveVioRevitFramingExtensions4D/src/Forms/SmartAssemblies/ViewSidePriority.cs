using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Whether the main element is dimensioned in the view of one side.
	public class ViewSidePriority : BindableBase
	{
		private bool _isEnabled = true;

		public ViewSide Side { get; set; }
		public bool IsEnabled { get { return _isEnabled; } set { SetProperty(ref _isEnabled, value); } }

		public override string ToString()
		{
			return Side.ToString();
		}
	}
}
