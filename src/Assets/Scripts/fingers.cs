using UnityEngine;

public class fingers : MonoBehaviour
{
    //the five gestures of the hand, in the order of the dialogue tables' answers
    public bool capiche;
    public bool thumbDown;
    public bool zap;
    public bool rock;
    public bool peace;

    // Update is called once per frame
    void Update()
    {
        capiche = Input.GetKey(KeyCode.Alpha1);
        thumbDown = Input.GetKey(KeyCode.Alpha2);
        zap = Input.GetKey(KeyCode.Alpha3);
        rock = Input.GetKey(KeyCode.Alpha4);
        peace = Input.GetKey(KeyCode.Alpha5);
    }
}
