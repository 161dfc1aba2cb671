/*
 * Turns cage_Cam's camera on while something collides with this object, and off on collision exit
 * or Escape.
 */
using UnityEngine;

public class Tapcage4 : MonoBehaviour {
	public  GameObject cage_Cam;
	private Ray ray;
	private RaycastHit raycasthit;

	void Start () {
	
	}

	void Update () {
		if (Input.GetKey (KeyCode.Escape))
		{
			cage_Cam.camera.enabled = false;
		}
	}

	void OnCollisionEnter(Collision col)
	{
		// No tag check is made, so any collider triggers this.
		cage_Cam.camera.enabled = true;
	}

	void OnCollisionExit(Collision col)
	{
		cage_Cam.camera.enabled = false;
	}
}
