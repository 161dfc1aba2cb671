/*
 * Any click quits the application.
 */
using UnityEngine;

public class Option : MonoBehaviour {

	public dfButton soundon;
	public dfButton soundoff;



	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{



		Application.Quit();
		
	}
	
	
}
