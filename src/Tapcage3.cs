/*
 * While the left mouse button is held, a ray from the main camera through the cursor enables
 * cage_Cam's camera if it hits WallBear1 or WallBear2; Escape disables it.
 */
using UnityEngine;

public class Tapcage3 : MonoBehaviour {
	public  GameObject cage_Cam;
	//如下俩变量用于射线检测 ，即点击显示摄像头画面
	private Ray ray;
	private RaycastHit raycasthit;

	void Start () {
	}

	void Update () {
		if (Input.GetMouseButton(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only the nearest hit is tested, so anything in front of the wall blocks it.
			if (Physics.Raycast (ray, out raycasthit)) {
				if (raycasthit.transform.gameObject.name == "WallBear1" || raycasthit.transform.gameObject.name == "WallBear2") {
					cage_Cam.camera.enabled = true;
				}
			}
		}

		if (Input.GetKey (KeyCode.Escape))
		{
			cage_Cam.camera.enabled = false;
		}
	}
}
