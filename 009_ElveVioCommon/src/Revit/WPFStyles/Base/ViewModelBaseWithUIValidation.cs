using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace ElveVio.Revit.WPFStyles.Base
{
	// View model of a dialog: collects validation errors reported by its views and asks its view to close.
	public class ViewModelBaseWithUIValidation : BindableBase
	{
		protected readonly Dictionary<string, string> _uiErrors = new Dictionary<string, string>();

		public event Action<bool> Close;

		protected void AddUIValidationError(string propertyPath, string errorContent)
		{
			_uiErrors[propertyPath] = errorContent;
			CommandManager.InvalidateRequerySuggested();
		}

		protected void RemoveUIValidationError(string propertyPath)
		{
			_uiErrors.Remove(propertyPath);
			CommandManager.InvalidateRequerySuggested();
		}

		public virtual void ViewLoaded()
		{
		}

		public virtual bool CanClose(object parameter)
		{
			return true;
		}

		public void CloseView(bool result)
		{
			Close?.Invoke(result);
		}
	}
}
