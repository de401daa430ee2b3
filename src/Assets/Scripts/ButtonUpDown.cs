/*
 * Slides the call button down into view or up out of it by 0.05 units per frame. It bases this on
 * state from the GameController's CharactersInOut and the Nurse's NurseManager, and once the
 * button is down, pressing B calls the nurse.
 */
using UnityEngine;

public class ButtonUpDown : MonoBehaviour
{
   /// <summary>
   /// True only after the button has reached its lowered position, and B is ignored otherwise.
   /// </summary>
   public bool downies = false;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
        // The button can lower only between visits (activePeep false) and while
        // NurseManager.whichTalk is below 3. In every other case it rises.
        if(GameObject.FindGameObjectWithTag("GameController").GetComponent<CharactersInOut>().activePeep == false && GameObject.Find("Nurse").GetComponent<NurseManager>().whichTalk <3)
        {
           
            //come down
            if (GameObject.FindGameObjectWithTag("GameController").GetComponent<CharactersInOut>().days > 2)
            {

                if (transform.position.y > 0.98f)
                {
                    // Going from 3.6 down to 0.98 at 0.05 per frame takes about 53 frames, so the
                    // speed depends on the frame rate.
                    transform.position = new Vector3(transform.position.x, transform.position.y - 0.05f, transform.position.z);
                }
                else
                {
                    downies = true;
                }
            }
            else
            {
                if (transform.position.y < 3.6f)
                {
                    transform.position = new Vector3(transform.position.x, transform.position.y + 0.05f, transform.position.z);
                    downies = false;
                }
            }
            
        }
        else
        {
            if (transform.position.y < 3.6f)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y + 0.05f, transform.position.z);
                downies = false;
            }
        }

        if (downies && Input.GetKeyDown(KeyCode.B)) //the button calls the nurse
        {
            // Setting activePeep as well stops CharactersInOut from starting the day's visitor,
            // and it makes this button rise again on the next frame.
            GameObject.FindGameObjectWithTag("GameController").GetComponent<CharactersInOut>().walkNurse = true;
            GameObject.FindGameObjectWithTag("GameController").GetComponent<CharactersInOut>().activePeep = true;
        }

    }
}
