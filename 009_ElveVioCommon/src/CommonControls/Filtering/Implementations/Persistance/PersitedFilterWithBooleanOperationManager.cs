/*
 * Copies one filter row's choice, value and boolean operation into a saved record and back; the
 * filter is matched by its ToString text.
 */
using ElveVio.Common.Filtering.Model;

namespace ElveVio.CommonControls.Filtering.Implementations.Persistance
{
	// Moves filter rows between the view model and their saved form.
	public static class PersitedFilterWithBooleanOperationManager<TE, TP>
	{
		public static void SetValuesByConfig(FilterByViewModel<TE, TP, object> filterVm, PersitedFilterWithBooleanOperation persisted)
		{
			if (filterVm == null || persisted == null)
				return;
			// If no available filter's text equals FilterName, SelectedFilter becomes null and
			// FilteringBy3ViewModel skips the row.
			filterVm.SelectedFilter = filterVm.AvailableFilters.Find(f => f?.ToString() == persisted.FilterName);
			// The value comes back as text, whatever type it had when saved.
			filterVm.Value = persisted.Value;
			filterVm.BooleanOperation = persisted.BooleanOperation;
		}

		public static PersitedFilterWithBooleanOperation CreateConfig(FilterByViewModel<TE, TP, object> filterVm)
		{
			return new PersitedFilterWithBooleanOperation
			{
				FilterName = filterVm.SelectedFilter?.ToString(),
				Value = filterVm.Value?.ToString(),
				BooleanOperation = filterVm.BooleanOperation
			};
		}
	}
}
