using System.ComponentModel;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// What is dimensioned on an element group (main element, hosted steel or concrete details).
	public class DimensioningVisibility : BindableBase
	{
		private bool _totalDimension = true, _openings = true, _holes = true, _standartCuts = true;

		public bool TotalDimension { get { return _totalDimension; } set { SetProperty(ref _totalDimension, value); } }
		public bool Openings { get { return _openings; } set { SetProperty(ref _openings, value); } }
		public bool Holes { get { return _holes; } set { SetProperty(ref _holes, value); } }
		public bool StandartCuts { get { return _standartCuts; } set { SetProperty(ref _standartCuts, value); } }

		// something is always dimensioned: switching the last kind off switches the total dimension on
		public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
		{
			if (!TotalDimension && !Openings && !Holes && !StandartCuts)
				TotalDimension = true;
		}
	}
}
