// Stands in for Prism.Events.IEventAggregator (Prism library).
namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : new();
    }
}
