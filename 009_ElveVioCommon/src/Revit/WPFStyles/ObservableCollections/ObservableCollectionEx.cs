/*
 * Forwards PropertyChanged from items that implement INotifyPropertyChanged as
 * ItemPropertyChanged. It subscribes as items enter and unsubscribes before they leave through
 * remove, replace or clear.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ElveVio.Revit.WPFStyles.ObservableCollections
{
	// ObservableCollection that also reports property changes of its items (ItemPropertyChanged, sender = the item).
	public class ObservableCollectionEx<T> : ObservableCollection<T>
	{
		public event PropertyChangedEventHandler ItemPropertyChanged;

		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			Watch(item, true);
		}

		protected override void SetItem(int index, T item)
		{
			// The old item is unhooked before base.SetItem, because after it this[index] already
			// holds the new item.
			Watch(this[index], false);
			base.SetItem(index, item);
			Watch(item, true);
		}

		protected override void RemoveItem(int index)
		{
			Watch(this[index], false);
			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			foreach (T item in this)
				Watch(item, false);
			base.ClearItems();
		}

		private void Watch(T item, bool on)
		{
			if (item is INotifyPropertyChanged n)
			{
				// Removing before adding keeps at most one subscription per item, so an item
				// present twice raises ItemPropertyChanged once per change.
				n.PropertyChanged -= OnItemPropertyChanged;
				if (on)
					n.PropertyChanged += OnItemPropertyChanged;
			}
		}

		private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			ItemPropertyChanged?.Invoke(sender, e);
		}
	}
}
