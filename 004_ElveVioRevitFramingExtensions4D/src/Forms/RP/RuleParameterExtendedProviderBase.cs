/*
 * Implements IRuleParameterExtendedProvider with settable properties, and only DisplayName
 * notifies bindings of changes.
 */
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.Revit.FramingExtensions4D.Forms.RP
{
	// Base of the framing-configuration tabs: tag, caption, group caption, member kind.
	public class RuleParameterExtendedProviderBase : BindableBase, IRuleParameterExtendedProvider
	{
		private string _displayName;

		public string TAG { get; set; }
		public string DisplayName { get { return _displayName; } set { SetProperty(ref _displayName, value); } }
		public string GroupName { get; set; }
		/// <summary>
		/// A tab whose StudsType is never set reports StudType.INVALID.
		/// </summary>
		public StudType StudsType { get; set; } = StudType.INVALID;
	}
}
