using UnityEngine;

/// <summary>
/// Emotion flags that survive scene loads. DialogueScript in each scene finds this object and reads
/// it to unlock answers.
/// </summary>
public class DataScript : MonoBehaviour 
{
    public bool HasAnger;
    public bool HasLove;
    public bool HasSorrow;

	// Use this for initialization
	void Start () 
    {
        // Without this the flags would be lost when Scene1 reloads at line 122.
        DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
