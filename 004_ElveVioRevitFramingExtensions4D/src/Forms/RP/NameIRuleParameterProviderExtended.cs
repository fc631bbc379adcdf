/*
 * Holds a tree node's caption, image and visibility with change notification, plus its tabs in
 * RuleParamProvider.
 */
using ElveVio.Revit.WPFStyles.Base;
using ElveVio.Revit.WPFStyles.ObservableCollections;

namespace ElveVio.Revit.FramingExtensions4D.Forms.RP
{
	// A node of the framing-configuration tree with its tabs (RuleParamProvider).
	public class NameIRuleParameterProviderExtended : BindableBase
	{
		private string _name, _imageResourceName;
		/// <summary>
		/// A node is visible until IsVisible is set false.
		/// </summary>
		private bool _isVisible = true;

		/// <summary>
		/// TAG is a plain auto-property, so unlike Name it raises no change notification.
		/// </summary>
		public string TAG { get; set; }
		public string Name { get { return _name; } set { SetProperty(ref _name, value); } }
		public string ImageResourceName { get { return _imageResourceName; } set { SetProperty(ref _imageResourceName, value); } }
		public bool IsVisible { get { return _isVisible; } set { SetProperty(ref _isVisible, value); } }
		/// <summary>
		/// Replacing the collection raises no notification; bound views see later changes only when
		/// they are made inside the existing collection.
		/// </summary>
		public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; } = new ObservableCollectionEx<IRuleParameterExtendedProvider>();
	}
}
