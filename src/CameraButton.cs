using UnityEngine;

/// <summary>
/// Enables the camera of every cage whose Tapcage2 flag is set. This happens on a touch hitting
/// EnableCamera or on a mouse click on this object.
/// </summary>
public class CameraButton : MonoBehaviour {

	/// <summary>
	/// The cage1_ cam.
	/// </summary>
	public GameObject cage1_Cam;
	/// <summary>
	/// The cage2_ cam.
	/// </summary>
	public GameObject cage2_Cam;
	/// <summary>
	/// The cage3_ cam.
	/// </summary>
	public GameObject cage3_Cam;
	/// <summary>
	/// The cage4_ cam.
	/// </summary>
	public GameObject cage4_Cam;
	/// <summary>
	/// The cage5_ cam.
	/// </summary>
	public GameObject cage5_Cam;
	/// <summary>
	/// The cage6_ cam.
	/// </summary>
	public GameObject cage6_Cam;
	/// <summary>
	/// The cage7_ cam.
	/// </summary>
	public GameObject cage7_Cam;
	/// <summary>
	/// The cage8_ cam.
	/// </summary>
	public GameObject cage8_Cam;
	/// <summary>
	/// The camera_clked.
	/// </summary>
	public static bool camera_clked;
	public GUITexture exit;
	Ray ray;
	RaycastHit rayCastHit;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Every touch that began this frame is checked, so several touches each repeat the
		// enabling.
		foreach(Touch t in Input.touches)
		{
			if(t.phase ==TouchPhase.Began)
			{
				Debug.Log(string.Empty);
				ray=Camera.main.ScreenPointToRay(t.position);
				
				if(Physics.Raycast(ray,out rayCastHit))
				{
					// Only a hit on an object named exactly EnableCamera counts. Renaming it in
					// the scene stops the touch path.
					if(rayCastHit.transform.gameObject.name=="EnableCamera")
					{

						guiTexture.enabled=false;
						exit.enabled=true;
						Debug.Log("asfadfgds");
					

						// The flags are checked one by one, so more than one cage camera can end
						// up enabled.
						if(Tapcage2.cam1)
						{
							
							cage1_Cam.camera.enabled=true;
						}
						if(Tapcage2.cam2)
						{
							cage2_Cam.camera.enabled=true;
						}
						
						if(Tapcage2.cam3)
						{
							
							cage3_Cam.camera.enabled=true;
						}
						if(Tapcage2.cam4)
						{
							cage4_Cam.camera.enabled=true;
						}

						if(Tapcage2.cam5)
						{
							
							cage5_Cam.camera.enabled=true;
						}
						if(Tapcage2.cam6)
						{
							cage6_Cam.camera.enabled=true;
						}

						if(Tapcage2.cam7)
						{
							cage7_Cam.camera.enabled=true;
						}
						if(Tapcage2.cam8)
						{
							cage8_Cam.camera.enabled=true;
						}

					}
					
				}
			}
			
		}

	
	}
	
	/// <summary>
	/// This is the mouse path with the same effect, without a raycast. Unity calls it only for this
	/// object's collider or GUI element.
	/// </summary>
	void OnMouseDown()
	{
		 
		guiTexture.enabled=false;
		exit.enabled=true;
	
		if(Tapcage2.cam1)
		{
			
			cage1_Cam.camera.enabled=true;
		}
		if(Tapcage2.cam2)
		{
			cage2_Cam.camera.enabled=true;
		}
		
		if(Tapcage2.cam3)
		{
			
			cage3_Cam.camera.enabled=true;
		}
		if(Tapcage2.cam4)
		{
			cage4_Cam.camera.enabled=true;
		}
		
		if(Tapcage2.cam5)
		{
			
			cage5_Cam.camera.enabled=true;
		}
		if(Tapcage2.cam6)
		{
			cage6_Cam.camera.enabled=true;
		}
		
		if(Tapcage2.cam7)
		{
			cage7_Cam.camera.enabled=true;
		}
		if(Tapcage2.cam8)
		{
			cage8_Cam.camera.enabled=true;
		}
		
	}

}
