/*
 * Holds the branching script for one visit as 18 rows of seven strings. Column 0 is the speech,
 * with '.' marking where a manager breaks it into pieces. Column 1 is the action word. Columns 2
 * to 6 hold the row numbers to jump to for the gestures capiche, thumbDown, zap, rock and peace.
 * Every target must parse as an int below 18. Empty targets appear only on rows whose action is
 * leave or die.
 */
using UnityEngine;

public class MomDialogue : MonoBehaviour
{
	public string[][] jaggedArray;
	int NumberOfDialogueOptions = 18;
	// Use this for initialization
	void Start ()
	{
		// The rows are built in Start, so a manager reading them must not run before this
		// component's Start has filled them.
		jaggedArray = new string[NumberOfDialogueOptions][];
		
		// A worked path: thumbDown here reads column 3, "2", and moves to row 2. From row 2,
		// thumbDown reads "8" and moves to row 8. From row 8, capiche reads "13" and reaches a
		// leave row.
		jaggedArray[0] = new string[7] {"Oh my darling!. My poor baby!. You look like you're in so much pain!. What happened to you?. What did you do?. Your father wishes he could be here. But you know him, always in a meeting.  He sends his love to you though. We were both so worried about you when you didn't get home last night. Are you going to be okay?. The doctor hasn't been around today. I'm sure he is busy with other patients. You know. Cindy messaged me to ask about you. I told her that I just haven't had the chance to see you yet. She was so shocked that I didn't come straight away. But what was I supposed to do?. I mean, it's not like I could have just walked in whilst they were doing their emergency operation on you. Or whatever it's called. And besides. I had to look after your little sister because she had just fallen asleep. I couldn't risk waking her up. You know how she gets when she wakes up. Anyway I took the time to make you a sandwich. I've heard that the food here can be a bit bad. Can you open your mouth sweetie?", "handCheck","1","2","3","4", "5"};
		
		// Rows 1 and 5 have the same text and targets, so capiche and peace on row 0 lead to the
		// same follow-ups.
		jaggedArray[1] = new string[7] {"Uh. Okay sweetie. Does that mean you're okay?. Can't you speak?", "handCheck","6","8","7","8", "8"};
		
		jaggedArray[2] = new string[7] {"What?. What's wrong sweetie?. Why don't you use you words?. Can't you speak?", "handCheck","6","8","7","8", "8"};
		
		// This row answers the zap gesture from row 0. Its targets 12, 10, 9 and 11 lead to the
		// apology or upset rows instead of the gentle ones.
		jaggedArray[3] = new string[7] {"Oh my goodness!. What has gotten into you?!. Don't you know I drove all this way to see you, and this is how you treat me?. What do you have to say for yourself?", "handCheck","12","10","9","11","11"};
		
		jaggedArray[4] = new string[7] {"Oh you!. Always so silly. What's the matter honey?. Can't you speak?. Do you need something?", "handCheck","6","8","7","8", "8"};
		
		jaggedArray[5] = new string[7] {"Uh. Okay sweetie. Does that mean you're okay?. Can't you speak?", "handCheck","6","8","7","8", "8"};
		
		// From here, capiche and thumbDown both go to row 13, zap goes to row 14, and rock and
		// peace go to row 15.
		jaggedArray[6] = new string[7] {"Oh honey, I'm so sorry. You must just try and get some rest. My poor little thing, you must be in so much pain. You know, I once sprained my ankle trying to play tennis with your father at the clubhouse. I swear I have never felt so much pain in my life!", "handCheck","13","13","14","15","15"};
		
		
		// Rows 7 and 9 differ only slightly in punctuation, but their targets differ: row 7 sends
		// rock to 15, while row 9 sends it to 16.
		jaggedArray[7] = new string[7] {"Well, I've never!. How could you be so rude to your own mother?. What is the matter with you?. All I wanted was to see if my baby was okay, and this is how I am treated?. With this disgusting behaviour?!. Well, what do you have to say for yourself??", "handCheck","16","15","14","15","15"};
		
		jaggedArray[8] = new string[7] {"Sweetie, angel, can you maybe try something to me that's a bit more substantial?", "handCheck","13","13","14","15","15"};
		
		jaggedArray[9] = new string[7] {"Well, I've never!. How could you be so rude to your own mother?!. What is the matter with you?. All I wanted was to see if my baby was okay, and this is how I am treated?. With this disgusting behaviour!?. Well, what do you have to say for yourself!?", "handCheck","16","14","14","16","13"};
		
		// Rows 10 and 11 are identical, so rock and peace from row 3 end up on the same text.
		jaggedArray[10] = new string[7] {"Oh sweetie, is it because you’re feeling bad?. Are you a grumpy lumpy because of the pain?. My poor angel", "handCheck","17","16","14","16","16"};
		
		jaggedArray[11] = new string[7] {"Oh sweetie, is it because you’re feeling bad?. Are you a grumpy lumpy because of the pain?. My poor angel", "handCheck","17","16","14","16","16"};
		
		jaggedArray[12] = new string[7] {"Oh my poor little thing. I'm sorry I got so angry at you. I was just a bit shocked but I can see now that you're in so much pain and the morphine has probably gotten to your head. My poor little shnookie", "handCheck","17","16","14","16","16"};
		
		// Rows 13, 15, 16 and 17 end the script with leave. Their empty target strings are never
		// parsed.
		jaggedArray[13] = new string[7] {"Okay sweetie. I still don't really know what you're trying to say, but I'm so happy that you're alive!. I promise that I’ll come visit you again as soon as you get out of ICU. Take care my sweetheart. I love you", "leave", "", "", "","",""};
		
		// Row 14 is the only row here whose action word is die. Only zap gestures on rows 6 to 12
		// lead to it.
		jaggedArray[14] = new string[7] {"Well I've never! How dare you!. How could you be so rude to me, when all that I have done is love you?. I just wanted to come and see how you were, and this is how you treat me?. Horrible! Well, with that attitude you can forget about your medical aid being paid!. You're on your own, shithead", "die", "", "","","",""};

		jaggedArray[15] = new string[7] {"Hmmm. I'm not sure what you're trying to say, sweetie. Maybe I should come back a bit later when the morphine has worn off. I'll tell your dad that you send your love. Bye!", "leave", "", "","","",""};
		
		jaggedArray[16] = new string[7] {"Hmmm I'm not sure what you're trying to say. But I really don't like the way you've been acting. Maybe I should come back a bit later when the morphine has worn off. I'll tell your dad that you send your love. Bye!", "leave", "", "","","",""};
		
		jaggedArray[17] = new string[7] {"Okay sweetie. I still don't really know what you're trying to say. But I'm so happy that you're alive!. I promise that I'll come visit you again as soon as you get out of ICU. Take care my sweetheart. I love you", "leave", "", "","","",""};
	}
}
