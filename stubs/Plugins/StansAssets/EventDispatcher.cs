// Stand-in for Stan's Assets' flash-like events (UnionAssets.FLE) and its singleton base: a
// component that keeps listeners by event name (no event of the stand-ins here ever fires), and
// SA_Singleton<T>, one object kept across scenes.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionAssets.FLE
{
    public class CEvent
    {
        public object data { get; private set; }
    }

    public class EventDispatcher : MonoBehaviour
    {
        readonly Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

        public void addEventListener(string eventName, EventHandlerFunction handler) { Listen(eventName, handler); }
        public void addEventListener(string eventName, DataEventHandlerFunction handler) { Listen(eventName, handler); }

        void Listen(string eventName, Delegate handler)
        {
            List<Delegate> list;
            if (!listeners.TryGetValue(eventName, out list)) listeners[eventName] = list = new List<Delegate>();
            list.Add(handler);
        }
    }
}

public abstract class SA_Singleton<T> : UnionAssets.FLE.EventDispatcher where T : MonoBehaviour
{
    static T _instance;

    /// <summary>The scene's one T, else a new object carrying it; kept across scenes.</summary>
    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>();
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }
}
