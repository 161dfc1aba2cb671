/*
 * Click handler that starts play by hiding the clicked control and the sound and more buttons,
 * then showing the canvas object.
 */
using UnityEngine;

public class Enter : MonoBehaviour {
	public dfTextureSprite loading;
	public dfTextureSprite panel;
	public dfButton sound;
	public dfButton soundon;
	public dfButton soundoff;
	public dfButton more;
	public dfButton skip;
	public GameObject CanvasObj;
	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	{
		
		// Puts game time back to normal speed.
		Time.timeScale = 1;
		control.IsVisible = false;
		CanvasObj.gameObject.SetActive(true);
		sound.IsVisible = false;
		soundon.IsVisible = false;
		soundoff.IsVisible = false;
		more.IsVisible = false;
		
	}
}
