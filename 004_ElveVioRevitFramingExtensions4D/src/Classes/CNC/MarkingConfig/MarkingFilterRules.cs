/*
 * Turns the three filter rows of a filtering view model into a persistable list, one saved entry
 * per row, in Filter1, Filter2, Filter3 order.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.Common.Filtering.Model;
using ElveVio.CommonControls.Filtering.Implementations.Persistance;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// The three saved filter rows of an element group (the tree window's FilteringBy3ViewModel).
	public class MarkingFilterRules
	{
		public List<PersitedFilterWithBooleanOperation> Filters { get; set; } = new List<PersitedFilterWithBooleanOperation>();

		public static MarkingFilterRules FromViewModel(FilteringBy3ViewModel<Element, Parameter, object> vm)
		{
			// A null view model gives null, which lets callers keep rules they already hold.
			if (vm == null) return null;
			var rules = new MarkingFilterRules();
			foreach (var row in new[] { vm.Filter1, vm.Filter2, vm.Filter3 })
				rules.Filters.Add(PersitedFilterWithBooleanOperationManager<Element, Parameter>.CreateConfig(row));
			return rules;
		}
	}
}
