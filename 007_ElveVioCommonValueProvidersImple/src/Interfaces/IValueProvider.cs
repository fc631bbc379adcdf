/*
 * Maps an input of type TIn to a value of type TOut.
 */
namespace ElveVio.Common.ValueProviders.Interfaces
{
    public interface IValueProvider<TIn, TOut>
    {
        TOut Provide(TIn input);
    }
}
