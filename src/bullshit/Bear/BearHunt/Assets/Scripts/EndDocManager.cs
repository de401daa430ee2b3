/*
 * Plays the speech from the sibling EndDocDialogue one piece at a time, then acts on the row's
 * action word. Each frame while inRoom is true, the text of row sayWhat is split on '.', and every
 * waitTime seconds the next piece replaces the Text on theBirdIsTheWord. sayWhat and tempTextNo
 * together form the shared cursor. Once every piece has been shown, handCheck and talk rows jump
 * to another row on a gesture from the hand's fingers component, and a leave row starts the Fade
 * object's fade-out.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndDocManager : MonoBehaviour
{
	public bool inRoom = false;
	
	public GameObject hand;
	
	public GameObject theBirdIsTheWord;
	
	private float timer = 0f;
	
	public float waitTime;
	public int sayWhat = 0;
	public int tempTextNo = 0;
	// Use this for initialization
	
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{

		if(inRoom == true){

			// Split('.') drops the dots, so each piece is shown with one added back. A text with
			// three dots gives four pieces. A text ending in '.' gives an empty last piece, which
			// still takes a full wait to show.
			string[] words = GetComponent<EndDocDialogue>().jaggedArray[sayWhat][0].Split('.');
			if(tempTextNo < words.Length){
				timer += Time.deltaTime;
				if(timer > waitTime){
					Text textBox =  theBirdIsTheWord.GetComponent<Text>();
					textBox.text = 
						words[tempTextNo] + ".";
					tempTextNo++;
					timer = 0;
					
					// The last piece turns blue-grey to mark the speech as finished; earlier
					// pieces are black.
					if(tempTextNo == words.Length){
						textBox.color = new Color(0.3f, 0.3f, 0.7f);
					}
					else{
						textBox.color = new Color(0f, 0f, 0f);
					}
				}
			}
			else if(GetComponent<EndDocDialogue>().jaggedArray[sayWhat][1] == "handCheck"){
				// Flags are tested in the order capiche, thumbDown, zap, rock, peace, which
				// matches columns 2 to 6. Only the first true flag picks the branch; if none is
				// true, the row waits another frame.
				if(hand.GetComponent<fingers>().capiche == true){
					sayWhat = int.Parse(GetComponent<EndDocDialogue>().jaggedArray[sayWhat][2]);
					tempTextNo = 0;
					// Starting the timer at a third of waitTime makes the new row's first piece
					// appear after two thirds of a wait. For example, with waitTime 3 it appears
					// after 2 s instead of 3 s.
					timer = waitTime/3;
				}
				else if(hand.GetComponent<fingers>().thumbDown == true){
					sayWhat = int.Parse(GetComponent<EndDocDialogue>().jaggedArray[sayWhat][3]);
					tempTextNo = 0;
					timer = waitTime/3;
				}
				else if(hand.GetComponent<fingers>().zap == true){
					sayWhat = int.Parse(GetComponent<EndDocDialogue>().jaggedArray[sayWhat][4]);
					tempTextNo = 0;
					timer = waitTime/3;
				}
				else if(hand.GetComponent<fingers>().rock == true){
					sayWhat = int.Parse(GetComponent<EndDocDialogue>().jaggedArray[sayWhat][5]);
					tempTextNo = 0;
					timer = waitTime/3;
				}
				else if(hand.GetComponent<fingers>().peace == true){
					sayWhat = int.Parse(GetComponent<EndDocDialogue>().jaggedArray[sayWhat][6]);
					tempTextNo = 0;
					timer = waitTime/3;
				}

			}
			else if(GetComponent<EndDocDialogue>().jaggedArray[sayWhat][1] == "talk"){
				// Any one of the five gestures moves to the row named in column 2.
				if (hand.GetComponent<fingers>().capiche == true || hand.GetComponent<fingers>().peace == true || hand.GetComponent<fingers>().thumbDown == true ||
					    hand.GetComponent<fingers>().zap == true || hand.GetComponent<fingers>().rock == true){
					sayWhat = int.Parse(GetComponent<EndDocDialogue>().jaggedArray[sayWhat][2]);
					tempTextNo = 0;
					timer = waitTime/3;
				}
			}
			else if(GetComponent<EndDocDialogue>().jaggedArray[sayWhat][1] == "leave"){
				timer += Time.deltaTime;
				// After one more waitTime the text is cleared and the fade-out starts with die
				// false, so fade leaves the heart's beep speed alone. inRoom stays true, so this
				// repeats every waitTime.
				if(timer > waitTime){
					Text textBox =  theBirdIsTheWord.GetComponent<Text>();
					textBox.text = null;
					timer = 0;
					GameObject theFader = GameObject.Find("Fade");
					theFader.GetComponent<fade>().die = false;
					theFader.GetComponent<fade>().fadeOut = true;
				}
			}

		}
	}
}
