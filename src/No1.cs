/*
 * Any click opens a fixed store page.
 */
using UnityEngine;

public class No1 : MonoBehaviour {


	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.beltanor.blockBreaking&hl=en");

	}
}
