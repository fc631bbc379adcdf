using ElveVio.Revit.FramingExtensions4D.Forms.RP;
using ElveVio.Revit.WPFStyles.ObservableCollections;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
	// An opening tab whose rule parameters hold further tabs (e.g. header and sill).
	public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProviderBase
	{
		public ObservableCollectionEx<RuleParameter> RuleParameters { get; set; } = new ObservableCollectionEx<RuleParameter>();
	}
}
