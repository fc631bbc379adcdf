/*
 * Writes a value of type TValue onto a target of type TTarget.
 */
namespace ElveVio.Common.ValueProviders.Interfaces
{
    public interface IValueSetter<TTarget, TValue>
    {
        void SetValue(TTarget target, TValue value);
    }
}
