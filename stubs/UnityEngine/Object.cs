// A plain stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Every object made is live in the loaded scene until a level load drops it.
    /// </summary>
    public class Object
    {
        internal static readonly List<Object> Live = new List<Object>();
        internal static readonly HashSet<Object> Kept = new HashSet<Object>();

        public Object()
        {
            Live.Add(this);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectOfType(typeof(T)) as T;
        }

        public static Object FindObjectOfType(Type type)
        {
            return Live.Find(type.IsInstanceOfType);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Kept.Add(target);
        }
    }
}
