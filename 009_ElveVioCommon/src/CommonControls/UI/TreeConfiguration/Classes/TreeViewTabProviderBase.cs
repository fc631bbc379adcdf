/*
 * Bindable state of one tree-node tab: tag, captions, inner and outer image names, visibility
 * flags and the settings object it edits. TabTemplateSelector picks the tab's view from TAG.
 */
using ElveVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.CommonControls.UI.TreeConfiguration.Classes
{
	// A tab of a tree node: caption, the two preview images and the settings object (Data) it edits.
	public class TreeViewTabProviderBase : BindableBase, ITreeViewTabProvider
	{
		private string _tag, _displayName, _groupBoxDisplayName, _tabInnerImage, _tabOutterImage;
		/// <summary>
		/// Both flags start true; the string fields and Data start null.
		/// </summary>
		private bool _tabOutterImageVisible = true, _isVisible = true;
		private object _data;

		/// <summary>
		/// Key of the DataTemplate resource for this tab; null or an unknown key falls back to
		/// DefaultTemplate in TabTemplateSelector.
		/// </summary>
		public string TAG { get { return _tag; } set { SetProperty(ref _tag, value); } }
		public string DisplayName { get { return _displayName; } set { SetProperty(ref _displayName, value); } }
		public string GroupBoxDisplayName { get { return _groupBoxDisplayName; } set { SetProperty(ref _groupBoxDisplayName, value); } }
		public string TabInnerImage { get { return _tabInnerImage; } set { SetProperty(ref _tabInnerImage, value); } }
		public string TabOutterImage { get { return _tabOutterImage; } set { SetProperty(ref _tabOutterImage, value); } }
		public bool TabOutterImageVisible { get { return _tabOutterImageVisible; } set { SetProperty(ref _tabOutterImageVisible, value); } }
		public bool IsVisible { get { return _isVisible; } set { SetProperty(ref _isVisible, value); } }
		public object Data { get { return _data; } set { SetProperty(ref _data, value); } }
	}
}
