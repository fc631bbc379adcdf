// Stands in for Prism.Events.PubSubEvent (Prism library): an event without payload.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public class PubSubEvent
    {
        private readonly List<Action> _subscribers = new List<Action>();

        public void Subscribe(Action action) => _subscribers.Add(action);


    }
}
