/*
 * Scales the GUIText font with screen width, so 1200 px gives 60.
 */
using UnityEngine;

public class GUITextSize : MonoBehaviour {
	private float difference;
	void Start () {
		difference = Screen.width / 3f / 100f;
		guiText.fontSize = (int)(15*difference) ;
	}
}
