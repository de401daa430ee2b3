/*
 * Builds, in Start, the branching script for the truck driver's visit as a table of 19 rows that
 * AccidentManager walks through. Each row holds the spoken text in field 0 and a mode in field 1.
 * Fields 2 to 6 hold the row to jump to for each of five hand gestures, stored as strings that the
 * manager turns into numbers with int.Parse. Rows 0 to 13 wait for a gesture, rows 14 and 16 to 18
 * end the visit with "leave", and row 15 ends it with "die". Every jump target lies between 1 and
 * 18 and no chain of jumps comes back to a row already visited, so each path ends at one of rows
 * 14 to 18.
 */
using UnityEngine;

public class AccidentDialogue : MonoBehaviour
{
 /// <summary>
 /// Indexed as jaggedArray[row][field]. It stays null until Start has run, and AccidentManager
 /// reads it only while its inRoom flag is set.
 /// </summary>
 public string[][] jaggedArray;
 /// <summary>
 /// Size of the outer array. The highest row written below is 18, so a value under 19 makes Start
 /// throw IndexOutOfRangeException.
 /// </summary>
 private int NumberOfDialogueOptions = 19;

	// Use this for initialization
	void Start ()
    {
        // Only the outer array is created here. Each row is a separate seven-element array
        // assigned below, and all 19 slots get filled.
        jaggedArray = new string[NumberOfDialogueOptions][];

        // AccidentManager tests gestures in the order capiche, thumbDown, zap, rock, peace and
        // reads fields 2 to 6 in that same order. So from this first row capiche jumps to row 1
        // and peace to row 5.
        jaggedArray[0] = new string[7]
        {
            "Phew. Okay, here goes nothing. Hey there, kiddo. You probably don't remember me. I- I've come in here to apologise to you. My name is Jeff. I am the truck driver that uh, got you here. We had a really terrible accident. It's not really anyone's fault. There was this cat, you see. She ran across the road and I had to swerve, you know? I didn't want to hit her",
            "handCheck",
            "1",
            "2",
            "3",
            "4",
            "5"
        };

        jaggedArray[1] = new string[7]
        {
            "D- Do you agree with me? I mean, I love cats. They are my favourite animal, I never want to hurt them. When I saw her, I panicked, you know? It was instinct almost",
            "handCheck",
            "6",
            "7",
            "7",
            "8",
            "8"
        };

        // The manager splits field 0 at each '.', so this text appears in two steps: first the
        // clause ending at "anyone", then the rest. A '.' is appended to each step.
        jaggedArray[2] = new string[7]
        {
            "Look, I am sorry, I didn't mean to hurt anyone. I really messed up and I wish that there was something that I could do",
            "handCheck",
            "6",
            "7",
            "7",
            "8",
            "8"
        };

        // Unlike rows 1, 2, 4 and 5, this row spreads its targets over rows 9 to 13, so the
        // gesture made here decides which of five rows follows. For example, thumbDown reads field
        // 3 and moves to row 9.
        jaggedArray[3] = new string[7]
        {
            "Hey buddy, there's no need for that kind of behaviour. I know I screwed up, but I already told you that I am sorry. What more could I do?",
            "handCheck",
            "13",
            "9",
            "10",
            "12",
            "11"
        };

        jaggedArray[4] = new string[7]
        {
            "Yeah!. All right! Phew. I am so relieved. You're such a champion, dude. You know, I thought I was gonna walk in here and you were going to see me and want to kill me!",
            "handCheck",
            "6",
            "7",
            "7",
            "8",
            "8"
        };

        jaggedArray[5] = new string[7]
        {
            "Yeah! Man, I'm so relieved. I thought that i was gonna walk in here and you were gonna be pissed at me",
            "handCheck",
            "6",
            "7",
            "7",
            "8",
            "8"
        };

        // Both rock and peace lead to row 16 from here, so only four different rows can follow
        // this one.
        jaggedArray[6] = new string[7]
        {
            "I'm so glad that this hasn't been awkward, you know? I don't think that I would be able to deal with the added guilt from a bad conversation. It means a lot that you're being so positive and kind, considering what has happened to you",
            "handCheck",
            "14",
            "18",
            "15",
            "16",
            "16"
        };

        jaggedArray[7] = new string[7]
        {
            "Oh come on now, don't be like that. Look, I'm here to face you and my guilt and tell you that I am so sorry about everything that happened. How was I supposed to know that the kitty was gonna just jump out like that?",
            "handCheck",
            "18",
            "18",
            "15",
            "15",
            "16"
        };

        jaggedArray[8] = new string[7]
        {
            "Oh, uh. Yeah I mean. What kind of meds have they put you onto?",
            "handCheck",
            "14",
            "16",
            "7",
            "15",
            "15"
        };

        // The split is on '.' alone, so the text before the first "?." becomes its own piece and
        // is shown with a dot after the question mark.
        jaggedArray[9] = new string[7]
        {
            "Seriously?. I really am sorry. What more can I do to show you?. I really am trying so hard. Don't be an asshole",
            "handCheck",
            "17",
            "7",
            "15",
            "18",
            "18"
        };

        jaggedArray[10] = new string[7]
        {
            "Seriously, kid. I am here to apologise to you. You will take my apology and you will treat me with the respcet that I deserve!. I will not stand here and be degraded by a little punk-ass bitch in a body cast!",
            "handCheck",
            "18",
            "9",
            "15",
            "18",
            "16"
        };

        jaggedArray[11] = new string[7]
        {
            "Uh. Okay, yeah sure thing kiddo. We can make peace, if you want. Boy, I think they got you on a whole lotta drugs",
            "handCheck",
            "18",
            "7",
            "15",
            "18",
            "16"
        };

        jaggedArray[12] = new string[7]
        {
            "Haha, yeah. Rock on, buddy. Look, I know you're probably pissed with me, but I really am so sorry about what happened. I didn't want to hit that poor little kitty that ran across the road",
            "handCheck",
            "17",
            "9",
            "10",
            "18",
            "16"
        };

        jaggedArray[13] = new string[7]
        {
            "Do you understand, kiddo?.  I didn't mean no harm to anybody, not even that little kitty that ran across the road",
            "handCheck",
            "17",
            "7",
            "15",
            "16",
            "18"
        };

        // From here on the mode is "leave" or "die" and fields 2 to 6 are empty strings. The
        // manager parses those fields only for "handCheck" and "talk" rows, so int.Parse never
        // sees them. Giving such a row the "handCheck" mode would make int.Parse throw a
        // FormatException.
        jaggedArray[14] = new string[7]
        {
            "Thank you so much for letting me meet with you, kiddo. I don't think you know how much weight has been lifted off of my shoulders. If you ever need my help, I'll always be there for you",
            "leave",
            "",
            "",
            "",
            "",
            ""
        };

        // This is the only "die" row, reached through zap or similar gestures from rows 6 to 13.
        // The manager clears the text box and sets flags on the object named Fade with scene 4.
        jaggedArray[15] = new string[7]
        {
            "That's it! You disrespectful little crippled!. I have had enough of this!. It's time that you learnt a lesson in respecting those who admit to their mistakes. I'm going to finish the job!",
            "die",
            "",
            "",
            "",
            "",
            ""
        };

        jaggedArray[16] = new string[7]
        {
            "Uh, okay kiddo. You seem to be in your own little world right now. I guess they have you on them super hard drugs to keep all of the, uh, pain away. I'm sorry kiddo. I promise that I'll be back one day. I hope that you'll be able to forgive me",
            "leave",
            "",
            "",
            "",
            "",
            ""
        };

        jaggedArray[17] = new string[7]
        {
            "All righty, kiddo. I guess that means that you're forgiving me?. I mean, I know I've done wrong, I messed up real bad. But it means a lot that I am able to get this off of my shoulders. I know that a part of you might still be pissed with me, but I promise I'm going to do whatever I can to make this right. You have my word. See you around kid. Get better soon",
            "leave",
            "",
            "",
            "",
            "",
            ""
        };

        jaggedArray[18] = new string[7]
        {
            "Listen, I think maybe I should come back at another time; maybe them drugs are getting to your head a little. Anyway, I hope that we can chat again when you feel better. See you around kiddo",
            "leave",
            "",
            "",
            "",
            "",
            ""
        };
    }
}
