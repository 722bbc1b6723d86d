/*
 * Static registry that maps each event name to one multicast delegate. Listeners are combined per
 * name and removed by delegate subtraction, and a trigger calls every listener for that name in
 * the order they were added.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named events between scripts. A handler gets the object the event is about and a parameter.
/// </summary>
public static class EventManager
{
    public delegate void Handler(GameObject obj, string param);

    private static readonly Dictionary<string, Handler> events = new Dictionary<string, Handler>();

    public static void StartListening(string eventName, Handler listener)
    {
        events.TryGetValue(eventName, out var handlers);
        // For a new name, handlers is null, and null plus listener is just listener. Adding the
        // same listener twice makes it run twice.
        events[eventName] = handlers + listener;
    }

    public static void StopListening(string eventName, Handler listener)
    {
        if (events.TryGetValue(eventName, out var handlers))
        {
            // Removing the last listener leaves a null entry, which TriggerEvent skips.
            events[eventName] = handlers - listener;
        }
    }

    public static void TriggerEvent(string eventName, GameObject obj, string param)
    {
        if (events.TryGetValue(eventName, out var handlers) && handlers != null)
        {
            handlers(obj, param);
        }
    }
}
