using System.Collections.Generic;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.Common.Filtering.Model
{
	// One filter row: the chosen filter of the available ones, its value, and how it joins the rows before it.
	public class FilterByViewModel<TE, TP, TV> : BindableBase
	{
		private IFilterBy<TE, TP, TV> _selectedFilter;
		private TV _value;
		private BooleanOperation _booleanOperation;

		public FilterByViewModel(List<IFilterBy<TE, TP, TV>> availableFilters)
		{
			AvailableFilters = availableFilters ?? new List<IFilterBy<TE, TP, TV>>();
		}

		public List<IFilterBy<TE, TP, TV>> AvailableFilters { get; }

		public IFilterBy<TE, TP, TV> SelectedFilter
		{
			get { return _selectedFilter; }
			set { SetProperty(ref _selectedFilter, value); }
		}

		public TV Value
		{
			get { return _value; }
			set { SetProperty(ref _value, value); }
		}

		public BooleanOperation BooleanOperation
		{
			get { return _booleanOperation; }
			set { SetProperty(ref _booleanOperation, value); }
		}
	}
}
