/*
 * Holds the six-row script for the visits run by NurseManager, in the same seven-column layout:
 * speech, action word, then target rows for capiche, thumbDown, zap, rock and peace. Start fills
 * the longer first-visit replies. Update overwrites all six rows with short replies while
 * NurseManager's whichTalk is 2, so the same row numbers serve both visits.
 */
using UnityEngine;

public class NurseDialogue1 : MonoBehaviour
{
	public string[][] jaggedArray;
	int NumberOfDialogueOptions = 6;
	// Use this for initialization
	void Start ()
	{
		jaggedArray = new string[NumberOfDialogueOptions][];
		
		// Row 0 is the only branching row. Each of the five gestures leads to its own reply in
		// rows 1 to 5, and every reply ends with leave.
		jaggedArray[0] = new string[7] { "-Mumble- What is it? You little pest. I don't want to have to look after you the whole day, I have better things to do", "handCheck", "1", "2", "3", "4", "5" };
		
		jaggedArray[1] = new string[7] { "What? Did you just call me in here to tell me that you're okay? Stupid puny worm. If you don't need me, don't call me again ", "leave", "", "", "", "", "" };
		
		jaggedArray[2] = new string[7] { "Sigh. You are so much effort, you know that? Here, I'll empty your catheter and fill your drip. Now don't press that button, again you hear me?", "leave", "", "", "", "", "" };
		
		
		jaggedArray[3] = new string[7] { "Oh wow. Really? Is that all you got? You little turd. Why don't you walk up to me and say that to my face? Oh wait. Don't bother me if you don't need me", "leave", "", "", "", "", "" };
		
		jaggedArray[4] = new string[7] { "Ugh. I really don't have time for you and your silly buggers. Here, I'll empty your catheter and fill your drip. Now, don't bother me again, you stinky cripple", "leave", "", "", "", "", "" };
		
		jaggedArray[5] = new string[7] { "Peace? What? Are you one of those dirty little hippies? Would explain the poor hygiene. I'll empty your catheter and fill your drip. If you don't need me, don't call me again", "leave", "", "", "", "", "" };
	}
	/// <summary>
	/// This runs every frame while whichTalk is 2, not once. The rows are therefore rebuilt every
	/// frame and stay in their short form for as long as whichTalk remains 2. Row 0 keeps the same
	/// targets, so the gesture-to-row mapping does not change.
	/// </summary>
	void Update(){
		if(GetComponent<NurseManager>().whichTalk == 2){
			jaggedArray[0] = new string[7] { "WHAT?!", "handCheck", "1", "2", "3", "4", "5" };
			
			jaggedArray[1] = new string[7] { "Yes, I know there's nothing wrong with you, you little twerp. I've just checked on you. Now leave me alone ", "leave", "", "", "", "", "" };
			
			jaggedArray[2] = new string[7] { "There's nothing wrong with you, you little twerp. I've just checked on you. Now leave me alone", "leave", "", "", "", "", "" };
			
			jaggedArray[3] = new string[7] { "Oh my god. Piss off, you little vermin", "leave", "", "", "", "", "" };
			
			jaggedArray[4] = new string[7] { "There's nothing wrong with you, you little degenerate. I've just checked on you. Now leave me alone", "leave", "", "", "", "", "" };
			
			jaggedArray[5] = new string[7] { "There's nothing wrong with you, you little hippie. I've just checked on you. Now leave me alone", "leave", "", "", "", "", "" };
		}
	}
}
