using System.Collections.Generic;
using System.Linq;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    // The top and bottom trimming of a siding layer (when frames are joined into one file).
    public class SidingTrimingOperations
    {
        public TrimOperationsWithConfig Top { get; set; }
        public TrimOperationsWithConfig Bottom { get; set; }

        public List<TrimOperationsWithConfig> TrimmingOperations => new[] { Top, Bottom }.Where(x => x != null).ToList();
    }
}
