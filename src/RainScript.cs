/*
 * Each click flips RainObj between active and inactive.
 */
using UnityEngine;

public class RainScript : MonoBehaviour {

	public GameObject RainObj;
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		
		 

		// activeInHierarchy is false while a parent is inactive; in that case the click activates
		// the object itself.
		if (RainObj.activeInHierarchy) {

			RainObj.gameObject.SetActive(false);



		}
		
		else {
			
			RainObj.gameObject.SetActive(true);
			
			
		}
		
	}

}
