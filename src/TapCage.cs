/*
 * When this object is clicked, enables its cage camera, but only for an object named "mimi" with
 * the left button held. Holding Escape during a click disables the camera.
 */
using UnityEngine;

public class TapCage : MonoBehaviour {
	
	// Use this for initialization
	public GameObject cage_Cam;
	int count;
	Ray ray;
	RaycastHit raycasthit;
	
	void Start () {
		
	}
	void Update () {
	
	}



	void OnMouseDown()
	{
		 
		if (Input.GetMouseButton (0)) {

						if (transform.gameObject.name == "mimi") {

								cage_Cam.camera.enabled = true;
						}
				}
	

		if (Input.GetKey (KeyCode.Escape)) {

						cage_Cam.camera.enabled = false;
				}
	}


}
