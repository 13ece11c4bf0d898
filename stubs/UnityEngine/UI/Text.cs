// A plain stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine.UI
{
    public class Text : Object
    {
        public string text;
    }
}
