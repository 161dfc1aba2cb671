/*
 * On a mouse-up event, types the details string into the label one character at a time, with a
 * 0.2-second pause between characters.
 */
using UnityEngine;
using System.Collections;
public class LabelScript : MonoBehaviour {

public dfLabel  label;
char[] chars;
public string details="ghhikjbjk jhajghjgf jahjkg fghj \nkbhgh njkldyu klyui mnshgui jdshgijjgb";





public  void OnMouseUp(dfControl control, dfMouseEventArgs mouseEvent)
{
		chars = details.ToCharArray ();
		StartCoroutine (awais ());

}

IEnumerator awais(){



		for (int i = 0; i < details.Length; i++) {

			// The text is appended to whatever the label already shows.
			label.Text +=chars[i];
			yield return new WaitForSeconds (0.2f);
		}





}

}
