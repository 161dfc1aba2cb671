/*
 * Sets the animator's Walk, Right, Left and Run flags from arrow keys, Left Shift,
 * ForwardClick.frd_btn and a one-finger horizontal swipe. The keys are checked first, then the
 * touch.
 */
using UnityEngine;

public class Controller : MonoBehaviour {

	/// <summary>
	/// The mini animator.
	/// </summary>
	public Animator MiniAnimator;
	/// <summary>
	/// The character.
	/// </summary>
	public CharacterController character;
	/// <summary>
	/// The movement.
	/// </summary>
	public float movement;

	//Touch movement Vars

	Touch touch;
	Vector2 fp;
	Vector2 lp;

	// Use this for initialization
	void Start () {
	
		MiniAnimator.SetBool ("Walk", true);

	}
	
	// Update is called once per frame
	void Update () {
		 




				// Run is cleared each frame, so it stays true only while Left Shift is held
				// together with forward.
				MiniAnimator.SetBool ("Run", false);
				// In the forward branch Right and Left are cleared first, so only the arrows held
				// this frame turn.
				if (Input.GetKey (KeyCode.UpArrow) || ForwardClick.frd_btn) {
		
						MiniAnimator.SetBool ("Right", false);
						MiniAnimator.SetBool ("Left", false);
						MiniAnimator.SetBool ("Walk", true);		
			
			
						if (Input.GetKey (KeyCode.RightArrow)) {
							MiniAnimator.SetBool ("Right", true);
				
						}
		
						if (Input.GetKey (KeyCode.LeftArrow)) {
							MiniAnimator.SetBool ("Left", true);
				
						}

						if(Input.GetKey(KeyCode.LeftShift))
						{

							MiniAnimator.SetBool("Run",true);
						}
		
			
				}
		


		
				else if (Input.GetKey (KeyCode.RightArrow)) {

						// movement changes by one per frame rather than per second: holding Right
						// for 60 frames adds 60.
						movement++;			
						MiniAnimator.SetBool ("Right", true);						
						if (Input.GetKey (KeyCode.LeftArrow)) {
			
							MiniAnimator.SetBool ("Right", false);					
						}				
				}

				else if (Input.GetKey (KeyCode.LeftArrow)) {
		
						movement--;
						MiniAnimator.SetBool ("Left", true);		
						if (Input.GetKey (KeyCode.RightArrow)) {
			
							MiniAnimator.SetBool ("Left", false);
			
						}
		
				} 

				else if (Input.GetKey (KeyCode.Escape)) {
					MiniAnimator.SetBool ("Walk", true);
					MiniAnimator.SetBool ("Right", false);
					MiniAnimator.SetBool ("Left", false);		
				} 

				else if (Input.GetKey (KeyCode.DownArrow)) {
					MiniAnimator.SetBool ("Walk", false);
				}

				else {
						// With no key held, only Walk is cleared; Right and Left keep their last
						// values.
						MiniAnimator.SetBool ("Walk", false);
				}




		


		// Only the first touch is read; the swipe needs its Began and Ended phases on different
		// frames.
		if (Input.touchCount == 0)
			return;

		touch = Input.GetTouch (0);
		if (touch.phase == TouchPhase.Began) {
		
			fp = touch.position;
		
		}
		
		if (touch.phase == TouchPhase.Moved) {
		
		
		}
		
		if (touch.phase == TouchPhase.Ended) {
		
			lp = touch.position;
			// The swipe is measured along x in pixels: from 300 to 200 gives 100, which is more
			// than 50, so Left is set.
			if (fp.x - lp.x > 50) {
				
			
				MiniAnimator.SetBool ("Left", true);


				
				if (fp.x - lp.x < 50) {
					
						
					MiniAnimator.SetBool ("Right", true);


				}
			
			} else {
					
					// Any other swipe sets Right, including a short leftward one such as 300 to
					// 280, a difference of 20.
					MiniAnimator.SetBool ("Right", true);

				if (fp.x - lp.x > 50) {
				
			
				MiniAnimator.SetBool ("Left", true);
				
				}
			
			}
				
		}



	}


	public static void MoveFWD()
	{
		
	}
}
