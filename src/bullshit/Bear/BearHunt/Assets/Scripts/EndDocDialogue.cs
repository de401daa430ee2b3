/*
 * Holds a single closing speech as a row of seven strings: the text, the action word leave, and
 * five empty gesture targets.
 */
using UnityEngine;

public class EndDocDialogue : MonoBehaviour
{
	public string[][] jaggedArray;
	int NumberOfDialogueOptions = 10;
	// Use this for initialization
	void Start ()
	{
		// Ten rows are allocated, but only row 0 is filled, so rows 1 to 9 stay null.
		jaggedArray = new string[NumberOfDialogueOptions][];
			
		jaggedArray[0] = new string[7] { "Well, look at you!. You seem to be stable now. To be honest, I really didn't think you'd make it. But you've pulled through!. We'll probably be moving you to the general ward soon", "leave", "", "", "", "", "" };
	}
}
