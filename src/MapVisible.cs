using UnityEngine;

public class MapVisible : MonoBehaviour {
	public dfButton icon;

	public static bool map_cam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	/// <summary>
	/// Any collider triggers this, and the first exit hides the icon even if others are still
	/// inside.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{			
		icon.IsVisible=true;
		map_cam = true;
	}
	
	void OnTriggerExit(Collider col){

		icon.IsVisible = false;
		map_cam = false;

		}

}
