// A plain stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Object
    {
        internal static readonly List<(MonoBehaviour Owner, string Method, decimal Due)> Pending =
            new List<(MonoBehaviour Owner, string Method, decimal Due)>();

        internal bool Started;

        /// <summary>
        /// Calls the named method of this behaviour once that many seconds of frames have passed.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Pending.Add((this, methodName, Engine.Time + (decimal)time));
        }

        internal void Call(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, null);
        }
    }
}
