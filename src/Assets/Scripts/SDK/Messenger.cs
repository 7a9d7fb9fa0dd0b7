/*
 * Keeps one process-wide map from event name to a combined Action. AddListener chains handlers
 * with delegate addition, so a handler added twice runs twice. Broadcast calls them in the order
 * they were added and does nothing for a name nobody registered.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 事件广播: 监听者按事件名接收广播
/// </summary>
public static class Messenger
{
    static readonly Dictionary<string, Action> listeners = new Dictionary<string, Action>();

    public static void AddListener(string eventType, Action handler)
    {
        listeners.TryGetValue(eventType, out var current);
        listeners[eventType] = current + handler;
    }

    public static void Broadcast(string eventType)
    {
        if (listeners.TryGetValue(eventType, out var handler))
        {
            handler?.Invoke();
        }
    }
}
