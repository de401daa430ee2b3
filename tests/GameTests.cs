/*
 * Plays the hospital scene without a screen. Each test lays a fresh scene, steps 0.05 s frames
 * while holding one key, and checks dialogue indexes, visitors, days and which scene the fade
 * loads. Lay, Hold and Play are the shared steps: Hold bounds every wait, and Play runs one day to
 * its end. Shown text is discarded and played sounds are captured, so the assertions read object
 * state and the sound log.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the stand-in's one scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the hospital scene that the start lays, frame by frame.
public class GameTests
{
    readonly StringWriter log = new StringWriter();
    CharactersInOut characters;

    public GameTests()
    {
        // Text writes each shown line to stdout and AudioSource.Play writes to stderr, so only the
        // sounds reach log.
        Console.SetOut(TextWriter.Null);
        Console.SetError(log);
        // xUnit builds a new instance for each test, so every test starts on a freshly laid day 1.
        Lay(1);
    }

    void Lay(int day)
    {
        // LayScene clears the objects, the started components and the loaded scene before building
        // anew.
        Program.LayScene();
        characters = GameObject.FindGameObjectWithTag("GameController").GetComponent<CharactersInOut>();
        // Set before any frame runs, so the first Start and Update calls already see this day.
        characters.days = day;
    }

    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    // Steps frames of 0.05 s with the key held until the condition holds; false if the game ends or ten minutes pass first.
    static bool Hold(KeyCode? key, Func<bool> until)
    {
        // 12000 frames of 0.05 s make 600 s.
        for (int frame = 0; frame < 12000; frame++)
        {
            if (until())
            {
                return true;
            }
            if (!FrameLoop.Step(0.05f, key))
            {
                // Checks once more after the final frame so that a condition on the loaded scene
                // can still pass.
                return until();
            }
        }
        return false;
    }

    int Play(int day, KeyCode key)
    {
        Lay(day);
        // For example, Play(3, KeyCode.Alpha2) returns 6, the priest's fast death.
        Assert.True(Hold(key, () => FrameLoop.LoadedScene != null));
        return FrameLoop.LoadedScene.Value;
    }

    [Fact]
    public void OnDayOneTheDoctorTalksAndBringsTheNurseAndOnDayTwoTheMotherComes()
    {
        Text text = Get<Text>("Text");
        GameObject bubble = GameObject.Find("Bubble");
        // The first frame runs Start everywhere, and the speech bubble is still hidden.
        FrameLoop.Step(0.05f);
        Assert.False(bubble.activeSelf);
        Assert.True(Hold(null, () => text.text != ""));
        // After waitTime of 2 s the doctor's first sentence appears with its period restored.
        Assert.Equal("Oh good, you're awake.", text.text);
        FrameLoop.Step(0.05f);
        Assert.True(bubble.activeSelf);

        NurseManager nurse = Get<NurseManager>("Nurse");
        Assert.True(Hold(KeyCode.Alpha1, () => nurse.inRoom));
        Assert.True(Hold(KeyCode.Alpha1, () => Get<momManager>("Mom").inRoom));
        Assert.False(nurse.inRoom);
        Assert.Equal(1, nurse.whichTalk);
        // The nurse has finished her first talk and left, and a day has passed before the mother
        // arrives.
        Assert.Equal(2, characters.days);
    }

    [Theory]
    [InlineData(KeyCode.Alpha1, 1)]
    [InlineData(KeyCode.Alpha2, 2)]
    [InlineData(KeyCode.Alpha3, 3)]
    [InlineData(KeyCode.Alpha4, 4)]
    [InlineData(KeyCode.Alpha5, 5)]
    public void EachGesturePicksItsOwnAnswerAndATalkLineGoesOnWithIt(KeyCode key, int answer)
    {
        DocManager doc = Get<DocManager>("Doc");
        // Holding key n at the first answer picks row n, and the talk row after it leads to row 6
        // whatever gesture is held.
        Assert.True(Hold(key, () => doc.sayWhat != 0));
        Assert.Equal(answer, doc.sayWhat);
        Assert.True(Hold(key, () => doc.sayWhat != answer));
        Assert.Equal(6, doc.sayWhat);
    }

    [Fact]
    public void TheMotherLeavesForThePriestOnDayThreeOrHerAngerKills()
    {
        Lay(2);
        Assert.True(Hold(KeyCode.Alpha1, () => Get<PriestManager>("Priest").inRoom));
        Assert.Equal(13, Get<momManager>("Mom").sayWhat);
        Assert.Equal(3, characters.days);

        // Zap on day 2 leads the mother to row 14, whose die branch fades to scene 5.
        Assert.Equal(5, Play(2, KeyCode.Alpha3));
        Assert.Equal(14, Get<momManager>("Mom").sayWhat);
    }

    [Fact]
    public void ThePriestAndTheTruckDriverKillFastAndDayFivesDoctorSendsThePatientOn()
    {
        Assert.Equal(6, Play(3, KeyCode.Alpha2));
        Beep heart = Get<Beep>("Heart");
        // The priest's death speeds the heartbeat past the flat-line threshold and swaps in the
        // flat line clip.
        Assert.True(heart.bleepSpeed < heart.speedToFlatLine);
        Assert.Same(heart.audi[1], Get<AudioSource>("Heart").clip);
        Assert.Contains("play flat line", log.ToString());

        Assert.Equal(4, Play(4, KeyCode.Alpha3));
        Assert.Equal(2, Play(5, KeyCode.Alpha1));
        // On day 5 the end doctor stands at the centre while the first doctor stays off at x =
        // -10.
        Assert.InRange(GameObject.Find("EndDoc").transform.position.x, -0.5f, 0.5f);
        Assert.Equal(-10, GameObject.Find("Doc").transform.position.x);
        Assert.Equal(5, characters.days);
    }

    [Fact]
    public void AnEmptyDripOrAFullBagKillsSlowly()
    {
        // With the drip nearly empty, the heart slows instead of flat-lining, and the fade goes to
        // scene 3.
        GameObject.Find("Drip").transform.localScale = new Vector3(1, 0.01f, 1);
        Assert.True(Hold(null, () => FrameLoop.LoadedScene != null));
        Assert.Equal(3, FrameLoop.LoadedScene);
        Assert.True(Get<Beep>("Heart").bleepSpeed > 0.1f);
        Assert.DoesNotContain("play flat line", log.ToString());

        Lay(1);
        FrameLoop.Step(0.05f);
        // Set after one frame has run every Start, so Update meets a full bag.
        GameObject.Find("Wee").transform.localScale = new Vector3(1, 3, 1);
        Assert.True(Hold(null, () => FrameLoop.LoadedScene != null));
        Assert.Equal(3, FrameLoop.LoadedScene);
        Assert.True(GameObject.Find("Drip").transform.localScale.y > 0);
    }

    [Fact]
    public void TheBlueButtonCallsTheNurseTwiceFromDayThreeAndShePutsOffDeath()
    {
        ButtonUpDown button = Get<ButtonUpDown>("Button");
        NurseManager nurse = Get<NurseManager>("Nurse");
        Transform drip = GameObject.Find("Drip").transform;
        Transform wee = GameObject.Find("Wee").transform;
        Text text = Get<Text>("Text");
        string[] greeting = { "-Mumble- What is it? You little pest.", "WHAT?!." };
        Func<bool>[] nextVisitor = { () => Get<PriestManager>("Priest").inRoom, () => Get<AccidentManager>("Accident").inRoom };
        for (int call = 0; call < 2; call++)
        {
            // Waits for the button to be down with no visitor in the room, then presses B for a
            // single frame.
            Assert.True(Hold(KeyCode.Alpha1, () => button.downies && !characters.activePeep));
            int day = characters.days;
            float dripBefore = drip.localScale.y;
            float weeBefore = wee.localScale.y;
            FrameLoop.Step(0.05f, KeyCode.B);
            Assert.True(Hold(null, () => text.text == greeting[call]));
            Assert.True(Hold(KeyCode.Alpha1, () => nurse.whichTalk == call + 2));
            // The nurse's talk raises the drip and lowers the bag, and her visit does not move the
            // day on.
            Assert.True(drip.localScale.y > dripBefore);
            Assert.True(wee.localScale.y < weeBefore);
            Assert.True(Hold(KeyCode.Alpha1, nextVisitor[call]));
            Assert.Equal(day, characters.days);
        }

        Assert.True(Hold(KeyCode.Alpha1, () => characters.days == 5 && !characters.activePeep));
        // Five seconds of B on day 5 leave the button up and the nurse uncalled.
        for (int frame = 0; frame < 100; frame++)
        {
            FrameLoop.Step(0.05f, KeyCode.B);
        }
        Assert.False(button.downies);
        Assert.False(characters.walkNurse);
        Assert.True(Hold(KeyCode.Alpha1, () => FrameLoop.LoadedScene != null));
        Assert.Equal(2, FrameLoop.LoadedScene);
    }
}
