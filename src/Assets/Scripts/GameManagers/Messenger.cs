/*
 * Dispatches game events by name. Messenger is for parameterless handlers and Messenger<T> is for
 * handlers with one argument. Each delegate type keeps its own table in MessengerListeners, so the
 * same name used with Action and with Action<int> gives two separate listener lists. Broadcast
 * calls all combined handlers, or throws if there are none and the mode is REQUIRE_LISTENER.
 */
using System;
using System.Collections.Generic;

//рассылка событий игры (GameEvents) по имени события
public static class Messenger
{
    public static void AddListener(string eventType, Action handler)
    {
        MessengerListeners<Action>.Add(eventType, handler);
    }

    public static void RemoveListener(string eventType, Action handler)
    {
        MessengerListeners<Action>.Remove(eventType, handler);
    }

    public static void Broadcast(string eventType, MessengerMode mode = MessengerMode.DONT_REQUIRE_LISTENER)
    {
        Action listeners = MessengerListeners<Action>.Get(eventType, mode);

        if (listeners != null)
            listeners();
    }
}

//события с параметром
public static class Messenger<T>
{
    public static void AddListener(string eventType, Action<T> handler)
    {
        MessengerListeners<Action<T>>.Add(eventType, handler);
    }

    public static void RemoveListener(string eventType, Action<T> handler)
    {
        MessengerListeners<Action<T>>.Remove(eventType, handler);
    }

    public static void Broadcast(string eventType, T arg, MessengerMode mode = MessengerMode.DONT_REQUIRE_LISTENER)
    {
        Action<T> listeners = MessengerListeners<Action<T>>.Get(eventType, mode);

        if (listeners != null)
            listeners(arg);
    }
}

//слушатели событий одного вида обработчика
internal static class MessengerListeners<TDelegate> where TDelegate : Delegate
{
    /// <summary>
    /// This table is static per closed generic type, so it lives for the whole program.
    /// </summary>
    private static Dictionary<string, TDelegate> eventTable = new Dictionary<string, TDelegate>();

    public static void Add(string eventType, TDelegate handler)
    {
        // Combining with a missing (null) entry gives just the handler. Adding the same handler
        // twice makes it run twice per broadcast.
        eventTable[eventType] = (TDelegate)Delegate.Combine(Find(eventType), handler);
    }

    public static void Remove(string eventType, TDelegate handler)
    {
        // After the last handler is removed, the key remains with a null value, and Get treats
        // that as no listener.
        eventTable[eventType] = (TDelegate)Delegate.Remove(Find(eventType), handler);
    }

    public static TDelegate Get(string eventType, MessengerMode mode)
    {
        TDelegate listeners = Find(eventType);

        if (listeners == null && mode == MessengerMode.REQUIRE_LISTENER)
            throw new InvalidOperationException("No listener for " + eventType);

        return listeners;
    }

    private static TDelegate Find(string eventType)
    {
        TDelegate listeners;
        // On a missing key, TryGetValue leaves listeners null.
        eventTable.TryGetValue(eventType, out listeners);
        return listeners;
    }
}
