/*
 * Builds in Start the doctor's branching script as a table that DocManager reads row by row. Field
 * 0 is the text, field 1 the mode, and fields 2 to 6 the next row numbers as strings. Row 0 asks a
 * question and sends each gesture to one of rows 1 to 5, which all continue to row 6 on any
 * gesture. Row 6 sends each gesture to one of rows 7 to 11, which all continue to row 12, and row
 * 12 ends the visit with "leave". Rows 6 to 11 hold lines for two speakers inside one text, marked
 * by "Nurse:" and "Doctor:" labels.
 */
using UnityEngine;

public class Dialogue : MonoBehaviour
{
    /// <summary>
    /// Null until Start runs. DocManager reads it only while its inRoom flag is set.
    /// </summary>
    public string[][] jaggedArray;
    /// <summary>
    /// There are 30 slots, but only rows 0 to 12 are assigned. The others stay null, and no
    /// assigned row points at them.
    /// </summary>
    private int NumberOfDialogueOptions = 30;
    

    // Use this for initialization
    void Start()
    {
        jaggedArray = new string[NumberOfDialogueOptions][];

        // Every '.' starts a new displayed piece, so this long text is shown in many short steps.
        // For example, "Your toes? Broken" becomes one piece, shown with a dot added.
        jaggedArray[0] = new string[7]
        {
            "Oh good, you're awake. We were worried about you. Don't panic. You've been in an accident, but you're okay now. Well, I mean. You're alive. This might be hard for you to hear but almost every part of your body is broken. Your toes? Broken. Your finger nails? Broken. The muscles in your mouth? Broken. Unfortunately, the only thing that you can use to communicate with now  is your left hand. Anyway. How are you feeling?",
            "handCheck",
            "1",
            "2",
            "3",
            "4",
            "5"
        };

        // A "talk" row reads only field 2, so fields 3 to 6 can stay empty. Any gesture continues
        // to row 6.
        jaggedArray[1] = new string[7]
        {
            "Great! That's good to hear. From now on, if you ever need to communicate to us. just use your hand",
            "talk",
            "6",
            "",
            "",
            "",
            ""
        };
        jaggedArray[2] = new string[7]
        {
            "Hmmm. well we have put you on a lot of morphine since you got here. That should help with the pain. Anyway, if you ever need to communicate to us. just use your hand",
            "talk",
            "6",
            "",
            "",
            "",
            ""
        };
        jaggedArray[3] = new string[7]
        {
            "Excuse you! Now listen here, you. I know that you're experiencing discomfort and some pain but that doesn't mean you have to be rude to us. we are just trying to help you! Anyway, if you ever need to communicate to us. just use your hand",
            "talk",
            "6",
            "",
            "",
            "",
            ""
        };
        jaggedArray[4] = new string[7]
        {
            "Haha yeah! Look at you go, you little champion. I know that you're going to be just fine with such a positive attitude. Anyway, if you ever need to communicate to us. just use your hand",
            "talk",
            "6",
            "",
            "",
            "",
            ""
        };
        jaggedArray[5] = new string[7]
        {
            "Hmmm maybe the morphine has gotten to your head a bit. That's okay, we'll let you sleep it off. For now, if you ever need to communicate with us just use your hand",
            "talk",
            "6",
            "",
            "",
            "",
            ""
        };

        // CharactersInOut brings the nurse in while this row is shown, once DocManager's
        // tempTextNo reaches 5.
        jaggedArray[6] = new string[7]
        {
            "I think it's time to introduce you to the nurse. Barbara! He's ready for you. Nurse: WHAT!?. Doctor: I said he's ready for you. Nurse: Oh. Great. Another shitty job for the oldest nurse in the building. Why do I always get the gross ones? Oh god, Look at you. You're disgusting",
            "handCheck",
            "7",
            "8",
            "9",
            "10",
            "11"
        };
        // Rows 7 to 11 use DocManager's second voice clip. CharactersInOut sends the nurse out
        // when tempTextNo reaches 7 in any of them.
        jaggedArray[7] = new string[7]
        {
            "Well, at least you agree. Stinky little cripple. Doctor: Now now, nurse. Let's try be as sympathetic as we can. Nurse: Sympathetic Shmympathetic. You better still have control of your bladder! I'm going for a smoke. Doctor: Haha oh never mind nurse Barbara, she can be a little cranky but please be a patient with her. She will be in charge of taking care of you every day. She will check your vitals and clean your catheter. So try be as nice as you can",
            "talk",
            "12",
            "",
            "",
            "",
            ""
        };
        jaggedArray[8] = new string[7]
        {
            "Well, it's not like you have a choice, you cripple little prick. Doctor: Now now, nurse. Let's try be as sympathetic as we can. Nurse: Sympathetic Shmympathetic. You better still have control of your bladder! I'm going for a smoke. Doctor: Haha oh never mind nurse Barbara, she can be a little cranky but please be a patient with her. She will be in charge of taking care of you every day. She will check your vitals and clean your catheter. So try be as nice as you can",
            "talk",
            "12",
            "",
            "",
            "",
            ""
        };
        jaggedArray[9] = new string[7]
        {
            "You better watch it you little punk! Just because you're a cripple doesn't mean I'll go easy on you. Doctor: Now now, nurse. Let's try be as sympathetic as we can. Nurse: Sympathetic Shmympathetic. You're a little asshole! I'm going for a smoke. Doctor: Haha oh never mind nurse Barbara, she can be a little cranky but please be a patient with her.  She will be in charge of taking care of you every day. She will check your vitals and clean your catheter. So try be as nice as you can",
            "talk",
            "12",
            "",
            "",
            "",
            ""
        };
        jaggedArray[10] = new string[7]
        {
            "What's that supposed to mean? You little wreckless cripple. Look at you. At least we know your bones aren't made of rock and roll. Doctor: Now now, nurse. Let's try be as sympathetic as we can. Nurse: Sympathetic Shmympathetic. You better still have control of your bladder!. I'm going for a smoke. Doctor: Haha oh never mind nurse Barbara, she can be a little cranky but please be a patient with her.  She will be in charge of taking care of you every day. She will check your vitals and clean your catheter. So try be as nice as you can",
            "talk",
            "12",
            "",
            "",
            "",
            ""
        };
        // The same text as row 10 apart from the '.' after the first question. That dot makes this
        // row split into one more piece, so each later piece, including the seventh that
        // CharactersInOut watches, comes one step later.
        jaggedArray[11] = new string[7]
        {
            "What's that supposed to mean?. You little wreckless cripple. Look at you. At least we know your bones aren't made of rock and roll. Doctor: Now now, nurse. Let's try be as sympathetic as we can. Nurse: Sympathetic Shmympathetic. You better still have control of your bladder!. I'm going for a smoke. Doctor: Haha oh never mind nurse Barbara, she can be a little cranky but please be a patient with her.  She will be in charge of taking care of you every day. She will check your vitals and clean your catheter. So try be as nice as you can",
            "talk",
            "12",
            "",
            "",
            "",
            ""
        };
        // The only "leave" row. Its fields 2 to 6 are empty and never parsed, because DocManager
        // reads them only for "handCheck" and "talk" rows.
        jaggedArray[12] = new string[7]
        {
            "Oh! And one more thing, if you ever need nurse Barbara, just press the blue button. Careful though, try not to bother her too much. She might not come back if you call her too often",
            "leave",
            "",
            "",
            "",
            "",
            ""
        };
    }
}
