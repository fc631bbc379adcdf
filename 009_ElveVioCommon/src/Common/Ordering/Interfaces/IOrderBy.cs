namespace ElveVio.Common.Ordering.Interfaces
{
    // An ordering the user can choose (by Guid, see MembersOrderingSetup.Guid).
    public interface IOrderBy<T>
    {
        string Guid { get; }

        T Order(T items);
    }
}
