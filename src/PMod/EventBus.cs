using System;
using System.Collections.Generic;

namespace PMod
{
    /// <summary>
    /// Carries the mod's events from the game's hooks to the classes that subscribe to them.
    /// Handlers run in ascending priority, and handlers of equal priority in the order they
    /// subscribed. classId names the subscriber.
    /// </summary>
    internal class EventBus : SingletonMonoBehaviour<EventBus>
    {
        private struct Subscriber
        {
            public string classId;
            public int priority;
            public Delegate handler;
        }

        private readonly Dictionary<object, List<Subscriber>> subscribers = new Dictionary<object, List<Subscriber>>();

        public void On(VOID_EVENT evt, string classId, int priority, Action handler)
        {
            Subscribe(evt, classId, priority, handler);
        }

        public void Emit(VOID_EVENT evt)
        {
            foreach (Action handler in Handlers(evt))
            {
                handler();
            }
        }

        public void On<TEvent, TData>(TEvent evt, string classId, int priority, Action<TData> handler) where TEvent : Enum
        {
            Subscribe(evt, classId, priority, handler);
        }

        public void Emit<TEvent, TData>(TEvent evt, TData data) where TEvent : Enum
        {
            foreach (Action<TData> handler in Handlers(evt))
            {
                handler(data);
            }
        }

        private void Subscribe(object evt, string classId, int priority, Delegate handler)
        {
            if (!subscribers.TryGetValue(evt, out var list))
            {
                list = new List<Subscriber>();
                subscribers[evt] = list;
            }

            // After every handler of the same or a lower priority.
            var index = list.FindLastIndex(subscriber => subscriber.priority <= priority) + 1;
            list.Insert(index, new Subscriber { classId = classId, priority = priority, handler = handler });
        }

        private List<Delegate> Handlers(object evt)
        {
            // A copy, so a handler that subscribes during an emit does not disturb it.
            return subscribers.TryGetValue(evt, out var list)
                ? list.ConvertAll(subscriber => subscriber.handler)
                : new List<Delegate>();
        }
    }
}
