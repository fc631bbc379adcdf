/*
 * A node of the tree window: a fixed name, tag and tab collection, plus settable image name, data,
 * visibility and visibility settings, all set through BindableBase.SetProperty.
 */
using ElveVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ElveVio.Revit.WPFStyles.Base;
using ElveVio.Revit.WPFStyles.ObservableCollections;

namespace ElveVio.CommonControls.UI.TreeConfiguration.Classes
{
	// A node of the tree window with its tabs.
	public class TreeViewNodeProvider : BindableBase
	{
		private string _imageResourceName;
		private object _data, _visibilitySettings;
		/// <summary>
		/// Nodes start visible.
		/// </summary>
		private bool _isVisible = true;

		/// <summary>
		/// Name, TAG and TabsProvider are fixed here; the given tab collection is stored as passed.
		/// </summary>
		public TreeViewNodeProvider(string name, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
		{
			Name = name;
			TabsProvider = tabsProvider;
			TAG = tag;
		}

		public string Name { get; }
		public string TAG { get; }
		public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
		public string ImageResourceName { get { return _imageResourceName; } set { SetProperty(ref _imageResourceName, value); } }
		public object Data { get { return _data; } set { SetProperty(ref _data, value); } }
		public bool IsVisible { get { return _isVisible; } set { SetProperty(ref _isVisible, value); } }
		// Visibility flags of the node's views (any settings object their bindings read).
		public object VisibilitySettings { get { return _visibilitySettings; } set { SetProperty(ref _visibilitySettings, value); } }
	}
}
