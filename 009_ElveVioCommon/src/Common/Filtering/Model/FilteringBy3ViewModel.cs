using System.Collections.Generic;
using ElveVio.Common.Filtering.Interfaces;

namespace ElveVio.Common.Filtering.Model
{
	// Three filter rows over the same available filters.
	public class FilteringBy3ViewModel<TE, TP, TV>
	{
		public FilteringBy3ViewModel(List<IFilterBy<TE, TP, TV>> availableFilters)
		{
			Filter1 = new FilterByViewModel<TE, TP, TV>(availableFilters);
			Filter2 = new FilterByViewModel<TE, TP, TV>(availableFilters);
			Filter3 = new FilterByViewModel<TE, TP, TV>(availableFilters);
		}

		public FilterByViewModel<TE, TP, TV> Filter1 { get; }
		public FilterByViewModel<TE, TP, TV> Filter2 { get; }
		public FilterByViewModel<TE, TP, TV> Filter3 { get; }
	}
}
