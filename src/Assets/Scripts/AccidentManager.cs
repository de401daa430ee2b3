/*
 * Runs the truck driver's conversation once CharactersInOut sets inRoom on day 4, using the
 * AccidentDialogue table on the same GameObject. Each frame it does one of two things. While the
 * current row's text is unfinished, it reveals the next '.'-separated piece every waitTime
 * seconds. Once every piece is up, it acts on the row's mode. A gesture flag read from the fingers
 * component on hand picks the next row, "leave" hands the walk back to the parent's
 * CharactersInOut, and "die" sets flags on the Fade object.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class AccidentManager : MonoBehaviour
{

    /// <summary>
    /// Set true by CharactersInOut. While it is false Update does nothing, and the "leave" step
    /// sets it false again.
    /// </summary>
    public bool inRoom = false;

    /// <summary>
    /// Current row of AccidentDialogue.jaggedArray. It starts at 0 and is only ever replaced by
    /// int.Parse of a field of the current row.
    /// </summary>
    public int sayWhat = 0;
    public int tempTextNo = 0; //keeps track of where the current sentence is

    /// <summary>
    /// Seconds since the last piece was shown. The "leave" step reuses it to time the pause before
    /// the text is cleared.
    /// </summary>
    private float timer;
    public float waitTime;

    public GameObject hand;

    public GameObject theBirdIsTheWord; //text object


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (inRoom == true)
        {
            // The split is redone every frame from field 0, so the pieces always match sayWhat. A
            // text with n dots gives n + 1 pieces, and a trailing dot would leave an empty last
            // piece, shown as a lone '.'.
            string[] tempText = GetComponent<AccidentDialogue>().jaggedArray[sayWhat][0].Split('.');
            if (tempTextNo < tempText.Length)
            {
                timer += Time.deltaTime;
                // The test is strictly greater, so a piece appears on the first frame after
                // waitTime has passed.
                if (timer > waitTime)
                { //to show the text
                    Text textBox = theBirdIsTheWord.GetComponent<Text>();
                    // '.' is appended to every piece, including the last one, which had no dot in
                    // the source text, and pieces that already end in '?' or '!'.
                    textBox.text = tempText[tempTextNo] + '.';
                    tempTextNo++;
                    timer = 0;
                    if (tempTextNo == tempText.Length)
                    {
                        // The final piece is drawn in a blue-grey tint and the earlier pieces in
                        // black. The tint stays while the manager waits for a gesture.
                        textBox.color = new Color(0.5f, 0.5f, 0.7f);
                    }
                    else
                    {
                        textBox.color = new Color(0.0f, 0.0f, 0.0f);
                    }
                    // The voice plays once per row, when its first piece appears, with the pitch
                    // varied by up to ±0.1.
                    if (tempTextNo == 1)
                    {
                        //set the sound and play it
                        GetComponent<AudioSource>().pitch = 1 +UnityEngine.Random.Range(-0.1f, 0.1f);
                        GetComponent<AudioSource>().Play();
                    }
                }
            }
            else //if the temp text number is ahead, aka we have shown all the words
            {
                //if any of the gestures is made, go through the five to see which one it is, and then at the same time
                //we change the state of the jagged array and activate the temp num back down to 0
                if (GetComponent<AccidentDialogue>().jaggedArray[sayWhat][1] == "handCheck")
                {
                    // The flags are tested in a fixed order, so if several are true in the same
                    // frame capiche wins, then thumbDown, zap, rock and peace. They map to fields
                    // 2 to 6 in that order.
                    if (hand.GetComponent<fingers>().capiche)
                    {
                        sayWhat = int.Parse(GetComponent<AccidentDialogue>().jaggedArray[sayWhat][2]);
                        tempTextNo = 0;
                        // Starting at a third of waitTime makes the next row's first piece appear
                        // after two thirds of waitTime; with waitTime 3 it shows after 2 seconds.
                        // Gestures are not read again until every piece of the new row is shown.
                        timer = waitTime / 3;
                    }
                    else if (hand.GetComponent<fingers>().thumbDown)
                    {
                        sayWhat = int.Parse(GetComponent<AccidentDialogue>().jaggedArray[sayWhat][3]);
                        tempTextNo = 0;
                        timer = waitTime / 3;
                    }
                    else if (hand.GetComponent<fingers>().zap)
                    {
                        sayWhat = int.Parse(GetComponent<AccidentDialogue>().jaggedArray[sayWhat][4]);
                        tempTextNo = 0;
                        timer = waitTime / 3;
                    }
                    else if (hand.GetComponent<fingers>().rock)
                    {
                        sayWhat = int.Parse(GetComponent<AccidentDialogue>().jaggedArray[sayWhat][5]);
                        tempTextNo = 0;
                        timer = waitTime / 3;
                    }
                    else if (hand.GetComponent<fingers>().peace)
                    {
                        sayWhat = int.Parse(GetComponent<AccidentDialogue>().jaggedArray[sayWhat][6]);
                        tempTextNo = 0;
                        timer = waitTime / 3;
                    }
                }
                else if (GetComponent<AccidentDialogue>().jaggedArray[sayWhat][1] == "talk")
                {
                    // Any of the five gestures advances, and the target is always field 2.
                    if (hand.GetComponent<fingers>().capiche ||
                        hand.GetComponent<fingers>().peace ||
                        hand.GetComponent<fingers>().thumbDown ||
                        hand.GetComponent<fingers>().zap ||
                        hand.GetComponent<fingers>().rock)
                    {
                        sayWhat = int.Parse(GetComponent<AccidentDialogue>().jaggedArray[sayWhat][2]);
                        tempTextNo = 0;
                        timer = waitTime / 3;
                    }
                }
                else if (GetComponent<AccidentDialogue>().jaggedArray[sayWhat][1] == "leave")
                {
                    // The timer was reset to 0 when the last piece appeared, so the final text
                    // stays up for one more waitTime before it is cleared.
                    timer += Time.deltaTime;
                    if (timer > waitTime)
                    { //to clear the text
                        Text textBox = theBirdIsTheWord.GetComponent<Text>();
                        textBox.text = null;
                        timer = 0;
                        // Clearing inRoom stops this Update. Setting walkAccident on the parent's
                        // CharactersInOut starts the walk back out, which requires the parent
                        // object to carry CharactersInOut.
                        inRoom = false;
                        transform.parent.GetComponent<CharactersInOut>().walkAccident = true;

                    }
                }else if(GetComponent<AccidentDialogue>().jaggedArray[sayWhat][1] == "die")
                {
                    // Unlike "leave", this branch keeps inRoom true and does not wait. It
                    // therefore runs again on every later frame, setting the same flags each time.
                    Text textBox = theBirdIsTheWord.GetComponent<Text>();
                    textBox.text = null;
                    GameObject theFader = GameObject.Find("Fade");
                    theFader.GetComponent<fade>().die = true;
                    theFader.GetComponent<fade>().fast = true;
                    theFader.GetComponent<fade>().fadeOut = true;
                    theFader.GetComponent<fade>().whichScene = 4;
                    
                }
            }
        }
    }
}
