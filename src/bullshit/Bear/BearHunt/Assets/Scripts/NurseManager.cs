/*
 * Runs a visit from NurseDialogue1's rows with the same cursor scheme as the other managers.
 * Pieces of row sayWhat's text, split on '.', appear every waitTime, and then the row's action
 * word decides whether a gesture jumps to another row or the visit ends. It runs only while inRoom
 * is true and whichTalk is 1 or 2. Leaving hands control to CharactersInOut on the parent and
 * resets the wee and drip objects to the values stored in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class NurseManager : MonoBehaviour
{
	public bool inRoom = false;
	
	public GameObject hand;
	
	public GameObject theBirdIsTheWord;
	
	public GameObject wee;
	
	public GameObject drip;
	
	/// <summary>
	/// Position and scale captured in Start, restored when a leave row finishes.
	/// </summary>
	Vector3 peePos;
	Vector3 dripPos;
	
	Vector3 peeHeight;
	Vector3 dripHeight;
	
	private float timer = 0f;
	
	public float waitTime;
	public int sayWhat = 0;
	
	public int tempTextNo = 0;
	
	public int whichTalk = 0;
	// Use this for initialization
	
	void Start ()
	{
		// The stored wee state is not its starting state: its y position is fixed at 1.4 and its y
		// scale at 0.2. The drip keeps its own starting position and scale.
		peePos = new Vector3(wee.transform.position.x, 1.4f, wee.transform.position.z);
		dripPos = drip.transform.position;
		
		peeHeight = new Vector3(wee.transform.localScale.x, 0.2f, wee.transform.localScale.z);
		dripHeight = drip.transform.localScale;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		// With whichTalk at 0, or at 3 or more, the visit stays idle even while inRoom is true.
		if(inRoom == true && whichTalk < 3 && whichTalk > 0){
			
			string[] words = GetComponent<NurseDialogue1>().jaggedArray[sayWhat][0].Split('.');
			if(tempTextNo < words.Length){
				timer += Time.deltaTime;
				if(timer > waitTime){
					Text textBox =  theBirdIsTheWord.GetComponent<Text>();
					textBox.text = 
						words[tempTextNo] + ".";
					tempTextNo++;
					timer = 0;
					
					if(tempTextNo == words.Length){
						textBox.color = new Color(0.5f, 0.5f, 0.7f);
					}
					else{
						textBox.color = new Color(0f, 0f, 0f);
					}
					
					if(tempTextNo == 1){
						// The sound plays once per row, with the first piece, at a pitch between
						// 0.9 and 1.1.
						GetComponent<AudioSource>().pitch = 1+ Random.Range(-0.1f, 0.1f);
						GetComponent<AudioSource>().Play();
					}
				}
			}
			else if(GetComponent<NurseDialogue1>().jaggedArray[sayWhat][1] == "handCheck"){
				if(hand.GetComponent<fingers>().capiche == true){
					sayWhat = int.Parse(GetComponent<NurseDialogue1>().jaggedArray[sayWhat][2]);
					tempTextNo = 0;
					// Resetting tempTextNo restarts the new row from its first piece. Starting the
					// timer at waitTime/3 shortens that first wait to two thirds.
					timer = waitTime/3;
				}
				else if(hand.GetComponent<fingers>().thumbDown == true){
					sayWhat = int.Parse(GetComponent<NurseDialogue1>().jaggedArray[sayWhat][3]);
					tempTextNo = 0;
					timer = waitTime/3;
				}
				else if(hand.GetComponent<fingers>().zap == true){
					sayWhat = int.Parse(GetComponent<NurseDialogue1>().jaggedArray[sayWhat][4]);
					tempTextNo = 0;
					timer = waitTime/3;
				}
				else if(hand.GetComponent<fingers>().rock == true){
					sayWhat = int.Parse(GetComponent<NurseDialogue1>().jaggedArray[sayWhat][5]);
					tempTextNo = 0;
					timer = waitTime/3;
				}
				else if(hand.GetComponent<fingers>().peace == true){
					sayWhat = int.Parse(GetComponent<NurseDialogue1>().jaggedArray[sayWhat][6]);
					tempTextNo = 0;
					timer = waitTime/3;
				}
			}
			else if(GetComponent<NurseDialogue1>().jaggedArray[sayWhat][1] == "talk"){
				// A talk row ignores which gesture was made; any of the five moves to column 2.
				if (hand.GetComponent<fingers>().capiche == true || hand.GetComponent<fingers>().peace == true || hand.GetComponent<fingers>().thumbDown == true ||
					    hand.GetComponent<fingers>().zap == true || hand.GetComponent<fingers>().rock == true){
					sayWhat = int.Parse(GetComponent<NurseDialogue1>().jaggedArray[sayWhat][2]);
					tempTextNo = 0;
					timer = waitTime/3;
				}
			}
			else if(GetComponent<NurseDialogue1>().jaggedArray[sayWhat][1] == "leave"){
				timer += Time.deltaTime;
				if(timer > waitTime){
					Text textBox =  theBirdIsTheWord.GetComponent<Text>();
					textBox.text = null;
					timer = 0;
					// Clearing inRoom stops further updates, so walkNurse is set only once. The
					// drip and wee are then put back to the values saved in Start.
					inRoom = false;
					transform.parent.GetComponent<CharactersInOut>().walkNurse = true;
					
					drip.transform.localScale = dripHeight;
					wee.transform.localScale = peeHeight;
					wee.transform.position = peePos;
					drip.transform.position = dripPos;
				}
			}

		}
	}
}
