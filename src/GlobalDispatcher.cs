/*
 * Event wraps one value for handlers. GlobalDispatcher keys string event names into an
 * EventDictionary and wraps each dispatched value in a new Event.
 */
using System;

namespace Events
{
    public interface IEvent
    {
        object getObject();
        bool getBool();
    }

    public class Event : IEvent
    {
        object value;

        public Event(object value)
        {
            this.value = value;
        }

        public object getObject()
        {
            return value;
        }

        public bool getBool()
        {
            // Unboxing throws InvalidCastException for a value that is not a bool, and
            // NullReferenceException for null.
            return (bool)value;
        }
    }
}

/// <summary>
/// 全局事件：按名字注册回调，派发时把值交给每个回调（回调中可以移除自己）
/// </summary>
public static class GlobalDispatcher
{
    static EventDictionary<string, Events.IEvent> eventDict = EventDictionary<string, Events.IEvent>.Create();

    public static void registEvent(string key, Action<Events.IEvent> handler)
    {
        eventDict.RegistEvent(key, handler);
    }

    public static void removeEvent(string key, Action<Events.IEvent> handler)
    {
        eventDict.RemoveEvent(key, handler);
    }

    public static void dispatchEvent(string key, object value)
    {
        // With no handler for the key, nothing runs.
        eventDict.Execute(key, new Events.Event(value));
    }
}
