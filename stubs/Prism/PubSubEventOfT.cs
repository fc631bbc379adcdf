// Stands in for Prism.Events.PubSubEvent<TPayload> (Prism library): an event with a payload.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public class PubSubEvent<TPayload>
    {
        private readonly List<Action<TPayload>> _subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action) => _subscribers.Add(action);


        public void Publish(TPayload payload)
        {
            foreach (var a in _subscribers.ToArray()) a(payload);
        }
    }
}
