/*
 * Animates the sprite on a fixed step: every bleepSpeed seconds it advances one frame through
 * either the bleepy or the flat sprite array. Which array is used depends on whether bleepSpeed is
 * below speedToFlatLine, so changing either public field switches the animation.
 */
using UnityEngine;

public class Beep : MonoBehaviour
{
    public float bleepSpeed;
    public float speedToFlatLine;

    public Sprite[] bleepy;
    public Sprite[] flat;
    /// <summary>
    /// A single index shared by both arrays, so switching arrays keeps the current index. The check
    /// before indexing wraps it to 0 if it is past the new array's end.
    /// </summary>
    int Frames = 0;
    float timer;

    bool bleep;

    public AudioClip[] audi;
    /// <summary>
    /// Makes audi[1] play only on the first wrap of the flat animation.
    /// </summary>
    bool Once = false;

    // Use this for initialization
    void Start()
    {
        
       
    }

    // Update is called once per frame
    void Update()
    {
        AudioSource audio = GetComponent<AudioSource>();
        timer += Time.deltaTime;
        if(timer >= bleepSpeed)
        {
            timer = 0;
            if (bleepSpeed < speedToFlatLine)
            {
                // Wraps on reaching the last index; with 4 sprites the shown indexes run 1, 2, 3,
                // 0, 1 and so on.
                if(Frames >= flat.Length - 1)
                {
                    Frames = 0;
                    if(!Once)
                    {
                        GetComponent<AudioSource>().clip = audi[1];
                        audio.Play();
                        Once = true;
                    }
                }
                else
                {
                    Frames += 1;
                }
                GetComponent<SpriteRenderer>().sprite = flat[Frames];
            }
            else
            {
                if (Frames >= bleepy.Length - 1)
                {
                    Frames = 0;
                }
                else
                {
                    Frames += 1;
                    // audi[0] plays once per pass, when index 5 comes up, so bleepy needs at least
                    // 6 sprites for it ever to play.
                    if(Frames==5)
                    {
                        GetComponent<AudioSource>().clip = audi[0];
                        audio.Play();
                        print("here");
                    }
                   
                }
                GetComponent<SpriteRenderer>().sprite = bleepy[Frames];
            }



        }
        

 
    }
}
