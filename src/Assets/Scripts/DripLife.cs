/*
 * Shrinks the object's y scale by GoDownSpeed per second and moves it down by half that amount.
 * Once the y scale reaches 0, it clears the object named Text and sets flags on the Fade object's
 * fade component with scene 3.
 */
using UnityEngine;

public class DripLife : MonoBehaviour
{

    public float GoDownSpeed; 
	// Use this for initialization
	void Start ()
    {
        // Adds a random offset of up to ±0.001 per instance, so identical objects drain at
        // slightly different rates.
        GoDownSpeed = GoDownSpeed + Random.Range(-0.001f, 0.001f);
	}
	
	// Update is called once per frame
	void Update ()
    {
        // At or below 0 the shrinking stops, and this branch repeats on every frame, setting the
        // same flags.
        if(transform.localScale.y <= 0)
        {
            UnityEngine.UI.Text textBox = GameObject.Find("Text").GetComponent<UnityEngine.UI.Text>();
            textBox.text = null;
          
            GameObject theFader = GameObject.Find("Fade");
            theFader.GetComponent<fade>().die = true;
            theFader.GetComponent<fade>().fast = false;
            theFader.GetComponent<fade>().whichScene = 3;
            theFader.GetComponent<fade>().fadeOut = true;

        }
        else
        {
            // With GoDownSpeed 0.01, a scale of 1 empties in about 100 seconds while the position
            // drops by about 0.5.
            transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - GoDownSpeed * Time.deltaTime, transform.localScale.z);
            transform.position = new Vector3(transform.position.x, transform.position.y - GoDownSpeed * Time.deltaTime/2, transform.position.z);
        }
        
	}
}
