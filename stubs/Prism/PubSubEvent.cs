// Stand-in for Prism.Events (the Prism library is not served here): only the Publish and
// Subscribe members that the program calls.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public class PubSubEvent
    {
        private readonly List<Action> subscribers = new List<Action>();

        public void Subscribe(Action action)
        {
            lock (subscribers) subscribers.Add(action);
        }

        public void Publish()
        {
            Action[] current;
            lock (subscribers) current = subscribers.ToArray();
            foreach (var action in current) action();
        }
    }

    public class PubSubEvent<TPayload>
    {
        private readonly List<Action<TPayload>> subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action)
        {
            lock (subscribers) subscribers.Add(action);
        }

        public void Publish(TPayload payload)
        {
            Action<TPayload>[] current;
            lock (subscribers) current = subscribers.ToArray();
            foreach (var action in current) action(payload);
        }
    }
}
