using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// One on/off dimensioning option (split on equality, a kind of rebar dimensioning).
	public class DimensioningOption : BindableBase
	{
		private bool _isEnabled;

		public bool IsEnabled { get { return _isEnabled; } set { SetProperty(ref _isEnabled, value); } }
	}
}
