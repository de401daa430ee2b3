/*
 * Grows this object's height from 0.3 up to its starting y scale at GoUpSpeed per second. Once
 * that height is reached, it clears the "Text" object and starts a slow fade-out that loads scene
 * 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class PeeFuller : MonoBehaviour {
	
	public float GoUpSpeed;
	float startHeight = 0;

	// Use this for initialization
	void Start () {
		// Each instance gets a slightly different speed, within ±0.001 of the set value.
		GoUpSpeed = GoUpSpeed + Random.Range(-0.001f, 0.001f);
		
		startHeight = transform.localScale.y;
		transform.localScale = new Vector3(transform.localScale.x, 0.3f, transform.localScale.z);
		// startHeight keeps the original y scale as the target. The object is then squashed to 0.3
		// and moved down by half that original height.
		transform.position = new Vector3(transform.position.x, transform.position.y - startHeight/2, transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	// Once full, this block runs every frame, setting the fader again each time. For example, with
	// startHeight 1 and GoUpSpeed 0.01, filling takes about 70 s.
	if(transform.localScale.y >= startHeight){
			Text textBox =  GameObject.Find ("Text").GetComponent<Text>();
					textBox.text = null;
					GameObject theFader = GameObject.Find("Fade");
					theFader.GetComponent<fade>().die = true;
					theFader.GetComponent<fade>().fast = false;
					theFader.GetComponent<fade>().whichScene = 3;
					theFader.GetComponent<fade>().fadeOut = true;
				}
		else{
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + GoUpSpeed * Time.deltaTime, transform.localScale.z);
			// The position rises by half the growth, which keeps the bottom edge in place for a
			// centered mesh.
			transform.position = new Vector3(transform.position.x, transform.position.y + GoUpSpeed * Time.deltaTime/2, transform.position.z);
		}
	}
}
