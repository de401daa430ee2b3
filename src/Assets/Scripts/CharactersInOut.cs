/*
 * Drives the day-by-day schedule of visitors and moves each one in and out of the scene. While
 * activePeep is false a timer counts up and then starts the visitor for the current day by setting
 * that character's walk flag and its manager's inRoom. Once every manager reports inRoom false,
 * the timer counts back down, advances days and clears activePeep. Each walk flag moves its
 * character sideways at 1 unit per second with a small vertical bob for 10 seconds, or 8.5 for the
 * nurse, and the managers set these flags again to send characters out. The nurse is also moved by
 * watching DocManager's row and piece, and by ButtonUpDown.
 */
using UnityEngine;

public class CharactersInOut : MonoBehaviour
{
    /// <summary>
    /// Raised by the idle countdown and by the doctor's return walk, and lowered each time the
    /// nurse leaves. Only values 1 to 5 start a visitor.
    /// </summary>
    public int days = 1; //to know which day we are on
    public GameObject Doc; //doctor object
    public GameObject Nurse; //nurse object
    public GameObject Mom; //mom object
    public GameObject Priest; //priest object
    public GameObject Accident; //truck driver object
    public GameObject endDoc; //end doctor object

    public bool walkDoc;
    public bool walkEndDoc;
    public bool walkNurse;
    public bool walkMom;
    public bool walkPriest;
    public bool walkAccident;

    /// <summary>
    /// Shared by every walker except the nurse, who has nurseWalkTimer. It is reset to 0 whenever
    /// one of those walks finishes.
    /// </summary>
    float walkTimer; //to know how long to animate for
    float nurseWalkTimer;

    bool docRight = false; //to know which way they are walking
    /// <summary>
    /// docRight flips on each walk. The mom, priest and accident flags are only ever set true, so
    /// every walk after their first goes left.
    /// </summary>
    bool momRight = false;
    bool priestRight = false;
    bool accidentRight = false;

    public bool nurseRight = false; //to know which way they are walking

    /// <summary>
    /// Idle timer. It counts up while activePeep is false and down while everyone is out of the
    /// room, and its crossing of countUpTo or 0 ends each phase.
    /// </summary>
    float countUp;

    /// <summary>
    /// Starts at 0, so the first visitor begins on the first frame; later it is countTo. With
    /// countTo 5, from day 2 on the count falls from about 5 to below 0 and climbs back past 5,
    /// about 10 seconds between the room emptying and the next visitor.
    /// </summary>
    float countUpTo = 0.0f;
    public float countTo;

    public bool activePeep = false; //if there is an active character or not

    /// <summary>
    /// Makes the reset of the nurse's conversation happen once per arrival. It is cleared again
    /// when she leaves.
    /// </summary>
    bool nurseOnce = false;

    float footTime;
    float footCountUp = 0.6f;

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (activePeep == false) //when there is no body in the hospital
        {
            countUp += Time.deltaTime; //add on a timer
            if (countUp > countUpTo) //once timer is done
            {
                // activePeep is set whatever days is. For a day above 5 no visitor starts, but the
                // countdown branch below then runs and keeps advancing days.
                activePeep = true; //then the active character is set to true
                //cahracters that walk in
                if (days == 1)
                {
                    walkDoc = true; //then set doctper to come in
                    Doc.GetComponent<DocManager>().inRoom = true;
                    activePeep = true;

                }
                else if (days == 2)
                {

                    walkMom = true;
                    Mom.GetComponent<momManager>().inRoom = true;
                    activePeep = true;
                }else if (days == 3)
                {

                    walkPriest = true;
                    Priest.GetComponent<PriestManager>().inRoom = true;
                    activePeep = true;
                }else if (days == 4)
                {

                    walkAccident = true;
                    Accident.GetComponent<AccidentManager>().inRoom = true;
                    activePeep = true;
                }
                else if (days == 5)
                {

                    walkEndDoc = true;
                    endDoc.GetComponent<EndDocManager>().inRoom = true;
                    activePeep = true;
                }



            }
        }
        else if (Doc.GetComponent<DocManager>().inRoom == false && Mom.GetComponent<momManager>().inRoom == false && Priest.GetComponent<PriestManager>().inRoom == false && Accident.GetComponent<AccidentManager>().inRoom == false && Nurse.GetComponent<NurseManager>().inRoom == false && endDoc.GetComponent<EndDocManager>().inRoom == false) //if there is noone, talking
        {
            countUp -= Time.deltaTime; //effectively adds a timer
            if (countUp < 0.0f) //as soon as the timer has finished
            {
                days += 1; //add 1 to days timer, mark the next day
                // From now on the up-count must pass countTo instead of 0 before the next visitor
                // starts.
                countUpTo = countTo;
                activePeep = false; //set activepeepto false
            }
        }

        if(walkDoc == true || walkEndDoc == true || walkMom == true || walkNurse == true || walkAccident == true || walkPriest == true)
        {
            // footTime keeps its value when walking stops, so the first step of the next walk may
            // come early.
            footTime += Time.deltaTime;
            if (footTime > footCountUp)
            {
                footTime = 0;
                // A footstep plays every 0.6 seconds while any walk flag is set, at pitch 0.5 ±
                // 0.05.
                GetComponent<AudioSource>().pitch = 0.5f + UnityEngine.Random.Range(-0.05f, 0.05f);
                GetComponent<AudioSource>().Play();
            }
            
        }

        // Brings the nurse in during the doctor's row 6 once its fifth piece has been shown
        // (tempTextNo 5). Requiring nurseRight false limits this to before she has arrived.
        if (Doc.GetComponent<DocManager>().sayWhat == 6 && Doc.GetComponent<DocManager>().tempTextNo == 5 && nurseRight == false)
        {
            walkNurse = true;
        }
        // During doctor rows 7 to 11 the nurse is sent back out once the seventh piece has been
        // shown, but only if she has arrived (nurseRight true).
        if(Doc.GetComponent<DocManager>().sayWhat == 7 || Doc.GetComponent<DocManager>().sayWhat == 8 || Doc.GetComponent<DocManager>().sayWhat == 9 || Doc.GetComponent<DocManager>().sayWhat == 10 || Doc.GetComponent<DocManager>().sayWhat == 11)
        {
            if (Doc.GetComponent<DocManager>().tempTextNo == 7)
            {
                if(nurseRight == true)
                {
                    walkNurse = true;
                }
                
            }

        }


        //WALK'N'TALK!
        if (walkDoc == true)
        {
            //do a timer
            walkTimer += Time.deltaTime;
            // After 10 seconds the direction flips. The doctor's first walk goes right, and the
            // second goes left and then adds a day.
            if (walkTimer > 10)
            {
                walkDoc = false;

                //reset stuff
                walkTimer = 0;
                if (docRight == false)
                {
                    docRight = true;
                }
                else
                {
                    docRight = false;
                    days += 1;
                } 
            }
           
            //then have the text and stuff pop up.
            if (docRight == false)
            {
                // Moves 1 unit per second sideways. The bob adds sin(walkTimer*10)/400 per frame,
                // a cycle of about 0.63 seconds.
                Doc.transform.position = new Vector3(Doc.transform.position.x + 1 * Time.deltaTime, Doc.transform.position.y + Mathf.Sin(walkTimer * 10) / 400, Doc.transform.position.z);
            }
            else
            {
                Doc.transform.position = new Vector3(Doc.transform.position.x - 1 * Time.deltaTime, Doc.transform.position.y + Mathf.Sin(walkTimer * 10) / 400, Doc.transform.position.z);
            }
        }

        // The end doctor only ever walks right, since nothing here reverses the direction.
        if (walkEndDoc == true)
        {
            //do a timer
            walkTimer += Time.deltaTime;
            if (walkTimer > 10)
            {
                walkEndDoc = false;

                //reset stuff
                walkTimer = 0;
               
            }

           
            endDoc.transform.position = new Vector3(endDoc.transform.position.x + 1 * Time.deltaTime, endDoc.transform.position.y + Mathf.Sin(walkTimer * 10) / 400, endDoc.transform.position.z);
            
        }

        if (walkMom == true)
        {
            //do a timer
            walkTimer += Time.deltaTime;
            if (walkTimer > 10)
            {
                walkMom = false;
                momRight = true;

                //reset stuff
                walkTimer = 0;
                
            }

            //then have the text and stuff pop up.
            if (momRight == false)
            {
                Mom.transform.position = new Vector3(Mom.transform.position.x + 1 * Time.deltaTime, Mom.transform.position.y + Mathf.Sin(walkTimer * 10) / 450, Mom.transform.position.z);
            }
            else
            {
                Mom.transform.position = new Vector3(Mom.transform.position.x - 1 * Time.deltaTime, Mom.transform.position.y + Mathf.Sin(walkTimer * 10) / 450, Mom.transform.position.z);
            }
        }
        
        if (walkNurse == true && Nurse.GetComponent<NurseManager>().whichTalk < 3)
        {
            nurseWalkTimer += Time.deltaTime;
            
            // Forced true on every frame of a walk, both in and out, so the idle countdown waits
            // until her exit is finished.
            Nurse.GetComponent<NurseManager>().inRoom = true;
            
            // Each walk lasts 8.5 seconds and covers about 8.5 units.
            if (nurseWalkTimer > 8.5f)
            {
                walkNurse = false;
                if (nurseRight == false)
                {
                    nurseRight = true;

                    if (!nurseOnce)
                    {
                        // On arrival the nurse's conversation restarts from row 0 and its first
                        // piece.
                        Nurse.GetComponent<NurseManager>().sayWhat = 0;
                        Nurse.GetComponent<NurseManager>().tempTextNo = 0;
                        Nurse.GetComponent<NurseManager>().inRoom = true;
                        nurseOnce = true;
                        print("1");
                    }
                }
                else
                {
                    nurseRight = false;
                    Nurse.GetComponent<NurseManager>().inRoom = false;
                    nurseOnce = false; 
                    // Each completed exit adds one to whichTalk. From 3 on, the condition above
                    // stops this block from running.
                    Nurse.GetComponent<NurseManager>().whichTalk += 1;
                    // Each nurse exit lowers days by one, against the increments made by the idle
                    // countdown and the doctor's return walk.
                    days -= 1;
                    print("2");
                }

                //reset stuff
                nurseWalkTimer = 0;
                
            }

            //then have the text and stuff pop up.
            if (nurseRight == false)
            {
                // The nurse's bob is larger than the others', sin(nurseWalkTimer*10)/300 per
                // frame.
                Nurse.transform.position = new Vector3(Nurse.transform.position.x + 1 * Time.deltaTime, Nurse.transform.position.y + Mathf.Sin(nurseWalkTimer * 10) / 300, Nurse.transform.position.z);
            }
            else
            {
                Nurse.transform.position = new Vector3(Nurse.transform.position.x - 1 * Time.deltaTime, Nurse.transform.position.y + Mathf.Sin(nurseWalkTimer * 10) / 300, Nurse.transform.position.z);
            }
        }


        if (walkPriest == true)
        {
            //do a timer
            walkTimer += Time.deltaTime;
            if (walkTimer > 10)
            {
                walkPriest = false;
                // Same pattern as the mom: after the first walk the direction stays left.
                priestRight = true;

                //reset stuff
                walkTimer = 0;

            }

            //then have the text and stuff pop up.
            if (priestRight == false)
            {
                Priest.transform.position = new Vector3(Priest.transform.position.x + 1 * Time.deltaTime, Priest.transform.position.y + Mathf.Sin(walkTimer * 10) / 450, Priest.transform.position.z);
            }
            else
            {
                Priest.transform.position = new Vector3(Priest.transform.position.x - 1 * Time.deltaTime, Priest.transform.position.y + Mathf.Sin(walkTimer * 10) / 450, Priest.transform.position.z);
            }
        }


        if (walkAccident == true)
        {
            //do a timer
            walkTimer += Time.deltaTime;
            if (walkTimer > 10)
            {
                walkAccident = false;
                // Same pattern as the mom and priest.
                accidentRight = true;

                //reset stuff
                walkTimer = 0;

            }

            //then have the text and stuff pop up.
            if (accidentRight == false)
            {
                Accident.transform.position = new Vector3(Accident.transform.position.x + 1 * Time.deltaTime, Accident.transform.position.y + Mathf.Sin(walkTimer * 10) / 450, Accident.transform.position.z);
            }
            else
            {
                Accident.transform.position = new Vector3(Accident.transform.position.x - 1 * Time.deltaTime, Accident.transform.position.y + Mathf.Sin(walkTimer * 10) / 450, Accident.transform.position.z);
            }
        }




    }
}
