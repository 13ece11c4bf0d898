// A plain stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine
{
    public class GameObject : Object
    {
        public string name;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }
}
