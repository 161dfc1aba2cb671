using UnityEngine;

public class OpenGates : MonoBehaviour {

	// Use this for initialization
	public GameObject gate1;
	public GameObject gate2;
	public Animator anim_gat1;
	public Animator anim_gat2;
	bool check;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider coll)
	{
		
		// check lets the gates play only on the first trigger entry, by any collider.
		if (!check) {
						gate1.animation.Play ();
		
						gate2.animation.Play ();

						check=true;
				}
		
		
	}





}
