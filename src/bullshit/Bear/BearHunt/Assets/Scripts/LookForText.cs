using UnityEngine;
using UnityEngine.UI;

public class LookForText : MonoBehaviour
{
	public GameObject texties;
	public GameObject image;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Hides the backing image whenever no line is being shown.
		if(texties.GetComponent<Text>().text == string.Empty){
			image.SetActive(false);
		}
		else{
			image.SetActive(true);
		}

	}
}
