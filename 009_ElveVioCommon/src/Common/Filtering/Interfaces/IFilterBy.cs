namespace ElveVio.Common.Filtering.Interfaces
{
    // A filter the user picks from a list (shown and persisted by ToString()): an item TE belongs when its TP has the value TV.
    public interface IFilterBy<TE, TP, TV>
    {
        bool Belongs(TE item, TV value);
    }
}
