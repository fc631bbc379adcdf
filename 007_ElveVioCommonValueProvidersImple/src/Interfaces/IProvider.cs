/*
 * Source of a value of type T that takes no input.
 */
namespace ElveVio.Common.ValueProviders.Interfaces
{
    public interface IProvider<T>
    {
        T Provide();
    }
}
