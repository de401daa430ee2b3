// The host's part of the game, which Unity does there: lays the hospital scene and runs its frames in real time,
// handing each character typed on stdin to Input as one frame's key (1 to 5 the gestures, b the blue button).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        LayScene();
        ConcurrentQueue<char> typed = new ConcurrentQueue<char>();
        new Thread(() =>
        {
            int c;
            while ((c = Console.In.Read()) >= 0)
            {
                typed.Enqueue((char)c);
            }
        }) { IsBackground = true }.Start();

        Stopwatch clock = Stopwatch.StartNew();
        TimeSpan last = TimeSpan.Zero;
        float deltaTime;
        KeyCode? key;
        do
        {
            Thread.Sleep(16);
            key = typed.TryDequeue(out char c) ? Key(c) : null;
            TimeSpan now = clock.Elapsed;
            deltaTime = (float)(now - last).TotalSeconds;
            last = now;
        } while (FrameLoop.Step(deltaTime, key));
    }

    static KeyCode? Key(char c) => c switch
    {
        '1' => KeyCode.Alpha1,
        '2' => KeyCode.Alpha2,
        '3' => KeyCode.Alpha3,
        '4' => KeyCode.Alpha4,
        '5' => KeyCode.Alpha5,
        'b' => KeyCode.B,
        _ => null,
    };

    // The hospital scene: the objects, their scripts and the public fields that the Unity scene fills.
    public static void LayScene()
    {
        FrameLoop.NewScene();
        GameObject hand = new GameObject("Hand");
        hand.AddComponent<fingers>();
        GameObject text = new GameObject("Text");
        text.AddComponent<Text>();
        GameObject bubble = new GameObject("Bubble");
        bubble.AddComponent<SpriteRenderer>();
        LookForText look = text.AddComponent<LookForText>();
        look.texties = text;
        look.image = bubble;

        GameObject heart = new GameObject("Heart");
        Beep beep = heart.AddComponent<Beep>();
        heart.AddComponent<SpriteRenderer>();
        heart.AddComponent<AudioSource>();
        beep.bleepy = Sprites("bleep", 8);
        beep.flat = Sprites("flat", 2);
        beep.audi = new[] { new AudioClip { name = "beep" }, new AudioClip { name = "flat line" } };
        beep.bleepSpeed = 0.1f;
        beep.speedToFlatLine = 0.05f;

        GameObject fader = new GameObject("Fade");
        fade fading = fader.AddComponent<fade>();
        fader.AddComponent<SpriteRenderer>();
        fading.heart = heart;
        fading.whichScene = 2;

        // Speeds that carry a player who answers at once to day 3, and with the nurse's refills to day 5:
        // without her the bag runs full first, whatever DripLife and PeeFuller add at random.
        GameObject drip = new GameObject("Drip");
        drip.transform.position = new Vector3(3, 2, 0);
        drip.AddComponent<DripLife>().GoDownSpeed = 0.003f;
        GameObject wee = new GameObject("Wee");
        wee.transform.position = new Vector3(3, 1.4f, 0);
        wee.transform.localScale = new Vector3(1, 3, 1);
        wee.AddComponent<PeeFuller>().GoUpSpeed = 0.01f;
        GameObject button = new GameObject("Button");
        button.transform.position = new Vector3(4, 3.6f, 0);
        button.AddComponent<ButtonUpDown>();

        GameObject controller = new GameObject("GameController") { tag = "GameController" };
        CharactersInOut characters = controller.AddComponent<CharactersInOut>();
        controller.AddComponent<AudioSource>().clip = new AudioClip { name = "footsteps" };
        characters.countTo = 15; //longer than the doctor's 10 s walk out, which adds a day itself
        characters.Doc = Visitor<DocManager, Dialogue>("Doc", controller);
        characters.Doc.GetComponent<DocManager>().voice = new[] { new AudioClip { name = "doctor" }, new AudioClip { name = "nurse" } };
        characters.Nurse = Visitor<NurseManager, NurseDialogue1>("Nurse", controller);
        characters.Nurse.GetComponent<NurseManager>().wee = wee;
        characters.Nurse.GetComponent<NurseManager>().drip = drip;
        characters.Mom = Visitor<momManager, MomDialogue>("Mom", controller);
        characters.Priest = Visitor<PriestManager, PriestDialogue>("Priest", controller);
        characters.Accident = Visitor<AccidentManager, AccidentDialogue>("Accident", controller);
        characters.endDoc = Visitor<EndDocManager, EndDocDialogue>("EndDoc", controller);
    }

    static GameObject Visitor<TManager, TDialogue>(string name, GameObject controller)
        where TManager : Component, new()
        where TDialogue : Component, new()
    {
        GameObject visitor = new GameObject(name);
        visitor.transform.parent = controller.transform;
        visitor.transform.position = new Vector3(-10, 0, 0);
        dynamic manager = visitor.AddComponent<TManager>();
        manager.hand = GameObject.Find("Hand");
        manager.theBirdIsTheWord = GameObject.Find("Text");
        manager.waitTime = 2f;
        visitor.AddComponent<TDialogue>();
        visitor.AddComponent<AudioSource>().clip = new AudioClip { name = name + " voice" };
        return visitor;
    }

    static Sprite[] Sprites(string name, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            sprites[i] = new Sprite { name = name + i };
        }
        return sprites;
    }
}
