/*
 * Click handler that leaves a cage view: it hides itself, shows the camera and pause buttons, and
 * reactivates both mimi objects. It then switches off each cage or map camera whose static flag is
 * set in Tapcage2 or MapVisible.
 */
using UnityEngine;

public class Exitcage : MonoBehaviour {
	public GameObject cage1_Cam;
	public GameObject cage2_Cam;
	public GameObject cage3_Cam;
	public GameObject cage4_Cam;
	public GameObject cage5_Cam;
	public GameObject cage6_Cam;
	public GameObject cage7_Cam;
	public GameObject cage8_Cam;
	public GameObject map_cam;
	public dfButton camera;
	public dfButton pause;
	public GameObject mimi;
	public GameObject mimiIns;

	public GameObject MainCam;
	
	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	
	{
		
		camera.IsVisible = true;
		control.IsVisible = false;
		pause.IsVisible = true;

		mimi.SetActive (true);
		mimiIns.SetActive (true);

		// Each flag only decides whether its matching camera is switched off; this handler never
		// clears the flags, so they stay set after the click.
		if (Tapcage2.cam1 == true) {
			cage1_Cam.camera.enabled = false;
				}
		if (Tapcage2.cam2 == true) {
			cage2_Cam.camera.enabled = false;
				}
		
		if (Tapcage2.cam3 == true) {
			cage3_Cam.camera.enabled = false;
				}
		if (Tapcage2.cam4 == true) {
			cage4_Cam.camera.enabled = false;
				}
		if (Tapcage2.cam5 == true) {
			cage5_Cam.camera.enabled = false;
				}
		if (Tapcage2.cam6 == true) {
			cage6_Cam.camera.enabled = false;
				}
		if (Tapcage2.cam7 == true) {
			cage7_Cam.camera.enabled = false;
				}
		if (Tapcage2.cam8 == true) {
			cage8_Cam.camera.enabled = false;
				}
		if (MapVisible.map_cam == true) {
						map_cam.camera.enabled = false;
				}
	}
}
