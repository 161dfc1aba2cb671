using UnityEngine;
public class LoadingScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		Time.timeScale=1;
		// Invoke runs on scaled time, so timeScale must be 1 for this 9 second delay.
		Invoke ("LoadLevel", 9f);
		
	}
	
	// Update is called once per frame
	void Update () {
	
		Time.timeScale=1;
	
	}

	void LoadLevel(){
		
		Time.timeScale = 1;
		Application.LoadLevelAsync ("Scene2");
		
	}
}
