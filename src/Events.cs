using System.Collections.Generic;

/// <summary>
/// The game's event hub: Raise delivers an event to each listener added for its type.
/// </summary>
public class Events
{
    public static Events
        instance = new Events();

    private Dictionary<System.Type, System.Delegate>
        _listeners = new Dictionary<System.Type, System.Delegate>();

    public void AddListener<T>(System.Action<T> iListener)
    {
        _listeners.TryGetValue(typeof(T), out var l_listeners);
        _listeners[typeof(T)] = System.Delegate.Combine(l_listeners, iListener);
    }

    public void Raise<T>(T iEvent)
    {
        if (_listeners.TryGetValue(typeof(T), out var l_listeners))
        {
            ((System.Action<T>)l_listeners)(iEvent);
        }
    }
}
