using UnityEngine;

public class OpenGates : MonoBehaviour {

	// Use this for initialization
	public GameObject gate1;
	public GameObject gate2;
	public Animator anim_gat1;
	public Animator anim_gat2;
	bool opened;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider coll)
	{
		
		// opened lets the gates play only on the first trigger entry, by any collider.
		if (!opened) {
						gate1.animation.Play ();
		
						gate2.animation.Play ();

						opened=true;
				}
		
		
	}





}
