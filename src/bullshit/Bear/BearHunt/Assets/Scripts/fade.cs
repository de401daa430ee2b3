/*
 * Fades a full-screen sprite from black to clear at 0.2 alpha per second, which takes about 5 s.
 * Setting fadeOut then takes it back to black at 0.1 per second and loads whichScene. Fade-in must
 * finish before any fade-out starts.
 */
using UnityEngine;

public class fade : MonoBehaviour {

	public bool fadeOut = false;
	public bool fadeIn = true;
	public bool die = true;
	public bool fast = false;
	public GameObject heart;
	public int whichScene;

	float fadevar = 1;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(fadeIn == true)
		{
			fadevar -= 0.2f * Time.deltaTime;
			GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, fadevar);
			if(fadevar < 0){
				fadeIn = false;
			}
		}
		else if(fadeOut == true){
			fadevar += 0.1f * Time.deltaTime;
			if(fadevar >= 1f){
				print(whichScene);
				// This load runs on the first frame alpha reaches 1. While die is set, the heart's
				// beep speed drifts by 0.01 per second during the fade, falling if fast is true
				// and rising otherwise.
				Application.LoadLevel(whichScene);
			}
			GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, fadevar);
			if(die == true){
					
				if(fast == true){
					heart.GetComponent<Beep>().bleepSpeed -= 0.01f*Time.deltaTime;
				}
				else{
					heart.GetComponent<Beep>().bleepSpeed += 0.01f*Time.deltaTime;
				}
			}
		}
	}
}
