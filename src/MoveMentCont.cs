using UnityEngine;

public class MoveMentCont : MonoBehaviour {

	// Use this for initialization
	public Animator animator;
	private float v;
	private float h;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		v = Input.GetAxis("Vertical");		
		h = Input.GetAxis("Horizontal");		


	}
	
	/// <summary>
	/// FixedUpdate may run zero or several times per frame, reusing the last axes read in Update.
	/// </summary>
	void FixedUpdate ()
	{
		
		animator.SetFloat("walk", v);
		animator.SetFloat("turn", h);
		
	}
}
