/*
 * Backs a two-list picker: items move from AvailableItems to the end of the ordered SelectedItems
 * and back, and selected items shift one place up or down. Each command takes the item as its
 * parameter and is enabled only when it is a DisplayModel in the right list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using ElveVio.Common.Model;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.CommonControls.UI.ItemsSelection
{
	// Two-list picker: items move between AvailableItems and the ordered SelectedItems (command parameter = the item).
	public class ListViewItemSelectionViewModel<T> : BindableBase
	{
		public ListViewItemSelectionViewModel(IEnumerable<DisplayModel<T>> availableItems = null, IEnumerable<DisplayModel<T>> selectedItems = null)
		{
			// Input sequences are copied into new collections; null gives an empty list.
			AvailableItems = new ObservableCollection<DisplayModel<T>>(availableItems ?? new DisplayModel<T>[0]);
			SelectedItems = new ObservableCollection<DisplayModel<T>>(selectedItems ?? new DisplayModel<T>[0]);
			AddCommand = new RelayCommandWithRS(o => Move(o as DisplayModel<T>, AvailableItems, SelectedItems), o => o is DisplayModel<T> && AvailableItems.Contains((DisplayModel<T>)o));
			RemoveCommand = new RelayCommandWithRS(o => Move(o as DisplayModel<T>, SelectedItems, AvailableItems), o => o is DisplayModel<T> && SelectedItems.Contains((DisplayModel<T>)o));
			MoveUpCommand = new RelayCommandWithRS(o => Shift(o as DisplayModel<T>, -1), o => o is DisplayModel<T> && SelectedItems.IndexOf((DisplayModel<T>)o) > 0);
			// Disabled for the last item: with 3 selected, index 2 is not below Count - 1 = 2.
			MoveDownCommand = new RelayCommandWithRS(o => Shift(o as DisplayModel<T>, 1), o => o is DisplayModel<T> && SelectedItems.IndexOf((DisplayModel<T>)o) is int i && i >= 0 && i < SelectedItems.Count - 1);
		}

		public ObservableCollection<DisplayModel<T>> AvailableItems { get; }
		public ObservableCollection<DisplayModel<T>> SelectedItems { get; }
		public ICommand AddCommand { get; }
		public ICommand RemoveCommand { get; }
		public ICommand MoveUpCommand { get; }
		public ICommand MoveDownCommand { get; }

		private static void Move(DisplayModel<T> item, ObservableCollection<DisplayModel<T>> from, ObservableCollection<DisplayModel<T>> to)
		{
			// Adds only what was actually removed from the source list.
			if (item != null && from.Remove(item))
				to.Add(item);
		}

		private void Shift(DisplayModel<T> item, int by)
		{
			int i = SelectedItems.IndexOf(item);
			// Example: an item at index 2 with by = -1 moves to index 1; moves past either end are
			// ignored.
			if (i >= 0 && i + by >= 0 && i + by < SelectedItems.Count)
				SelectedItems.Move(i, i + by);
		}
	}
}
