/*
 * Shows which character is speaking during a dialogue sequence, and loads other scenes on request.
 * Start finds the scene's DialogueScript. Each frame, Update reads that script's CurrentLine index
 * and writes the matching speaker name into the Name label. The if/else chain is tested top to
 * bottom and the first match wins, so where two conditions cover the same index, the earlier one
 * decides. NextScene and NextNextScene are public so UI elements can call them to switch scenes by
 * name.
 */
using UnityEngine;
using UnityEngine.UI;

public class UtilityScript : MonoBehaviour {

	/// <summary>
	/// UI label that Update overwrites with the current speaker's name; it must be assigned before
	/// Update first runs.
	/// </summary>
	public Text Name;
	/// <summary>
	/// Source of the CurrentLine index; whatever the inspector assigns here is replaced in Start.
	/// </summary>
	public DialogueScript Dialogue;


	// Use this for initialization
	void Start () {

		// Takes the first DialogueScript found in the loaded scene. One must exist, because Update
		// reads this reference every frame without checking it for null.
		Dialogue = GameObject.FindObjectOfType<DialogueScript> ();
	
	}

	/// <summary>
	/// Loads the named scene in place of the current one, so this object and its state go with the
	/// current scene.
	/// </summary>
	public void NextScene() {

		Application.LoadLevel("Scene2");


	}

	/// <summary>
	/// Loads a different named scene; like NextScene, it passes no state from this script.
	/// </summary>
	public void NextNextScene() {

		Application.LoadLevel("TestScene");

	}


	// Update is called once per frame
	void Update () {

		// numbers to display Selkie
		if (Dialogue.CurrentLine == 0 || Dialogue.CurrentLine == 10 || Dialogue.CurrentLine == 13 || Dialogue.CurrentLine == 18 || Dialogue.CurrentLine == 20 || Dialogue.CurrentLine == 22 || Dialogue.CurrentLine == 26 || Dialogue.CurrentLine == 29 || Dialogue.CurrentLine == 34 || Dialogue.CurrentLine == 39 || Dialogue.CurrentLine == 46 || Dialogue.CurrentLine == 57 || Dialogue.CurrentLine == 59 || Dialogue.CurrentLine == 68 || Dialogue.CurrentLine == 75 || Dialogue.CurrentLine == 79 || Dialogue.CurrentLine == 86 || Dialogue.CurrentLine == 123 || Dialogue.CurrentLine == 124 || Dialogue.CurrentLine == 140 || Dialogue.CurrentLine == 156 || Dialogue.CurrentLine == 158 || Dialogue.CurrentLine == 159 || Dialogue.CurrentLine == 161 || Dialogue.CurrentLine == 163 || Dialogue.CurrentLine == 166 || Dialogue.CurrentLine == 168 || Dialogue.CurrentLine == 170 || Dialogue.CurrentLine == 171 || Dialogue.CurrentLine == 177 || Dialogue.CurrentLine == 180 || Dialogue.CurrentLine == 189 || Dialogue.CurrentLine == 198 ) {
			// An index that matches no branch, such as 54 to 56 or 92 to 122, leaves Name.text as
			// set on an earlier frame, so the previous speaker stays shown.
			Name.text = "Selkie";
			// These number ranges display Selkie
		} else if (Dialogue.CurrentLine >=6 && Dialogue.CurrentLine <= 8) {
			Name.text = "Selkie";
		} else if (Dialogue.CurrentLine >=182 && Dialogue.CurrentLine <= 186) {
			Name.text = "Selkie";
		} else if (Dialogue.CurrentLine >=126 && Dialogue.CurrentLine <= 128) {
			// This Selkie range is tested before the ??? range 125 to 133, so indexes 126 to 128
			// show Selkie.
			Name.text = "Selkie";
		} else if (Dialogue.CurrentLine >=149 && Dialogue.CurrentLine <= 153) {
			Name.text = "Selkie";
		} else if (Dialogue.CurrentLine >=142 && Dialogue.CurrentLine <= 144) {
			Name.text = "Selkie";
		} else if (Dialogue.CurrentLine >=134 && Dialogue.CurrentLine <= 136) {
			// Index 136 also lies in the later ??? range 136 to 139, but this earlier test claims
			// it, so 136 shows Selkie.
			Name.text = "Selkie";
		} else if (Dialogue.CurrentLine == 83 || Dialogue.CurrentLine == 84) {
			Name.text = "Selkie";
		} else 
		//---------------------------
		// numbers to display Barman
		if (Dialogue.CurrentLine >= 1 && Dialogue.CurrentLine <= 5) {
			// Index 0 is taken by the Selkie list above, so Barman's first range starts at 1.
			Name.text = "Barman";
		} else if (Dialogue.CurrentLine >=14 && Dialogue.CurrentLine <=17) {
			Name.text = "Barman";
		} else if (Dialogue.CurrentLine >= 23 && Dialogue.CurrentLine <=25) {
			Name.text = "Barman";
		} else if (Dialogue.CurrentLine == 9 || Dialogue.CurrentLine == 11 || Dialogue.CurrentLine == 12 || Dialogue.CurrentLine == 19 || Dialogue.CurrentLine == 21 || Dialogue.CurrentLine == 27) {
			Name.text = "Barman";
		} else 
		// numbers to display Brian 
		if (Dialogue.CurrentLine >= 30 && Dialogue.CurrentLine <= 33) {
			Name.text = "Brian";
		} else if (Dialogue.CurrentLine >= 35 && Dialogue.CurrentLine <= 38) {
			Name.text = "Brian";
		} else if (Dialogue.CurrentLine >=40 && Dialogue.CurrentLine <= 45 ) {
			Name.text = "Brian";
		} else 
		// numbers to display Angry Woman
		if (Dialogue.CurrentLine >= 47 && Dialogue.CurrentLine <= 53) {
			Name.text = "Angry Woman";
		} else 
		// numbers to display Anna
		if (Dialogue.CurrentLine == 58) {
			Name.text = "Anna";
		} else if (Dialogue.CurrentLine >=60 && Dialogue.CurrentLine <=67) {
			Name.text = "Anna";
		} else if (Dialogue.CurrentLine >=69 && Dialogue.CurrentLine <=74) {
			Name.text = "Anna";
		} else 
		// numbers to display Luci
		if (Dialogue.CurrentLine >=76 && Dialogue.CurrentLine <=78) {
			Name.text = "Luci";
		} else if (Dialogue.CurrentLine >=80 && Dialogue.CurrentLine <=82) {
			Name.text = "Luci";
		} else if (Dialogue.CurrentLine == 85) {
			Name.text = "Luci";
		} else if (Dialogue.CurrentLine >=87 && Dialogue.CurrentLine <=91) {
			Name.text = "Luci";
		} else 
		//---------------------------
		// numbers to display ???
		if (Dialogue.CurrentLine == 125) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine == 141) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine == 157) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine == 160) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine == 162) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine == 164) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine == 165) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine == 167) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine == 169) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine == 176) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine == 181) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine >= 125 && Dialogue.CurrentLine <= 133) {
			// Index 125 already matched its own test above, and 126 to 129 matched Selkie tests,
			// so this range takes effect only for 130 to 133.
			Name.text = "???";
		} else if (Dialogue.CurrentLine >= 136 && Dialogue.CurrentLine <= 139) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine >= 146 && Dialogue.CurrentLine <= 148) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine >= 154 && Dialogue.CurrentLine <= 155) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine >= 173 && Dialogue.CurrentLine <= 174) {
			Name.text = "???";
		} else if (Dialogue.CurrentLine >= 178 && Dialogue.CurrentLine <= 179) {
			Name.text = "???";
		}
	}
}
