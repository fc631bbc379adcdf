using System.Collections.Generic;
using System.Linq;
using ElveVio.Common.Filtering.Interfaces;

namespace ElveVio.Common.Filtering.Model
{
	// Three filter rows over the same available filters.
	public class FilteringBy3ViewModel<TE, TP, TV> : IFilter<TE>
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

		// the rows with a filter chosen, each joined to the rows before it by its operation; no filter chosen: everything belongs
		public bool Belongs(TE item)
		{
			bool? belongs = null;
			foreach (var row in new[] { Filter1, Filter2, Filter3 }.Where(r => r.SelectedFilter != null))
			{
				bool rowBelongs = row.SelectedFilter.Belongs(item, row.Value);
				belongs = belongs == null ? rowBelongs : row.BooleanOperation == BooleanOperation.Or ? belongs.Value || rowBelongs : belongs.Value && rowBelongs;
			}
			return belongs ?? true;
		}
	}
}
