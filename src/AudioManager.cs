using UnityEngine;

/// <summary>
/// Swaps from the intro music object to the looping track once, at a fixed time after the scene
/// loads.
/// </summary>
public class AudioManager : MonoBehaviour 
{
    public GameObject Audio1;
    public GameObject Audio2;

	// Use this for initialization
	void Start ()
    {
        // The delay is in seconds and is tuned to the end of the Audio1 clip.
        Invoke("Transition1", 8.421f);
	}

    public void Transition1()
    {
        Audio1.SetActive(false);
        Audio2.SetActive(true);
    }
	
	
	// Update is called once per frame
	void Update () 
    {
		
	}
}
