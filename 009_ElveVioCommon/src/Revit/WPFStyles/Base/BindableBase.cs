/*
 * Raises PropertyChanged for derived classes; SetProperty stores a new value and notifies only
 * when it differs, so setters can call it unconditionally.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ElveVio.Revit.WPFStyles.Base
{
	// Base of view models and settings: property-change notification.
	public class BindableBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
		{
			// The default comparer treats two nulls as equal, so those give false and no event.
			if (EqualityComparer<T>.Default.Equals(storage, value))
				return false;
			storage = value;
			OnPropertyChanged(propertyName);
			return true;
		}

		public void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
