/*
 * On click, opens one of two store pages, chosen by whether this object is named "RateUs".
 */
using UnityEngine;

public class More :MonoBehaviour {

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{

		if( gameObject.name != "RateUs")
		{
			Application.OpenURL("https://play.google.com/store/search?q=beltanor&hl=en");
		}

		else
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.animal.zoo.park.safari.apps");
		}

	}
	
}
