// A plain stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        E,
        Mouse0
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> Down = new HashSet<KeyCode>();

        /// <summary>
        /// True only in the frame the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Down.Contains(key);
        }
    }
}
