// A plain stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine
{
    public static class Application
    {
        internal static string PendingLevel;

        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// The level is loaded when the current frame ends.
        /// </summary>
        public static void LoadLevel(string name)
        {
            PendingLevel = name;
        }
    }
}
