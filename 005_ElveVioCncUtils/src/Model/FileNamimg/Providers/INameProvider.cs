/*
 * Turns an item into a name; HostMarkNameProvider implements it for elements.
 */
namespace ElveVio.CncUtils.Model.FileNamimg.Providers
{
    public interface INameProvider<T>
    {
        string Provide(T item);
    }
}
