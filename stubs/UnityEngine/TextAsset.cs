// A plain stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text;

        public TextAsset(string text)
        {
            this.text = text;
        }
    }
}
