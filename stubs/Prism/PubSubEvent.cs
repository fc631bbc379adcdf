// Stands in for Prism.Events.PubSubEvent (Prism library): an event without payload.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public class PubSubEvent
    {
        private readonly List<Action> _subscribers = new List<Action>();

        public void Subscribe(Action action) => _subscribers.Add(action);

        public void Unsubscribe(Action action) => _subscribers.Remove(action);

        public void Publish()
        {
            foreach (var a in _subscribers.ToArray()) a();
        }
    }
}
