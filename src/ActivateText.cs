/*
 * Points the scene's DialogueScript at this object's text asset and line range, then opens the
 * box. Pressing E in any frame, or calling Character1, runs the same four steps.
 */
using UnityEngine;

public class ActivateText : MonoBehaviour 
{

    public TextAsset Text;
    public int CurrentLine;
    public int Stopper;
    public DialogueScript DialogueScript;
    public bool ButtonPressed;
    bool Wait;




	// Use this for initialization
	void Start () 
    {
        DialogueScript = FindObjectOfType(typeof(DialogueScript)) as DialogueScript;
	}

	public void Character1()
    {
        // ReloadScript has to run first so that CurrentLine and Stopper apply to the new Lines. A
        // null Text keeps the previous lines.
        DialogueScript.ReloadScript(Text);
        DialogueScript.CurrentLine = CurrentLine;
        DialogueScript.Stopper = Stopper;
        DialogueScript.Open();

    }
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKeyDown (KeyCode.E))
        {
            DialogueScript.ReloadScript(Text);
            DialogueScript.CurrentLine = CurrentLine;
            DialogueScript.Stopper = Stopper;
            DialogueScript.Open();

        }
	}
}
