/*
 * Click handler that sets the public static flag frd_btn and never clears it.
 */
using UnityEngine;

public class ForwardClick : MonoBehaviour {

	public Animator MiniAnimator;
	public static bool frd_btn;


	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent) {
		Debug.Log ("Clcik");
		frd_btn = true;
			}
}
