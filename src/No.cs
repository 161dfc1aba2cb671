/*
 * Closes the yes/no prompt and resumes time. The pause button is shown only when no Tapcage2
 * camera flag is set.
 */
using UnityEngine;

public class No : MonoBehaviour {

	public dfButton pause;
	public dfButton yes;
	public dfButton rain;
	public dfTextureSprite panel;

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		control.IsVisible = false;
		yes.IsVisible = false;
		Time.timeScale = 1;
		panel.IsVisible = false;
		rain.IsVisible = true;


		// If any of the eight flags is true, the pause button stays hidden.
		if(Tapcage2.cam1 || Tapcage2.cam2 || Tapcage2.cam3 || Tapcage2.cam4 || Tapcage2.cam5 || Tapcage2.cam6 || Tapcage2.cam7 || Tapcage2.cam8){
			
			pause.IsVisible = false;
		}
		
		else{
			
			pause.IsVisible = true;
		}


	}
}
