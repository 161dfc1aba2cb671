/*
 * Sets the day or night lighting from the saved "Day" preference, then starts the scene with time
 * frozen, only the main camera on and the pause button disabled. Holding Escape freezes time again
 * and shows the yes, no and panel controls.
 */
using UnityEngine;

public class CameraControll : MonoBehaviour
{

    // Use this for initialization
    public GameObject Main_cam;
    public GameObject cage_cam;
    public GameObject cage2_cam;
    public GameObject cage3_cam;
    public GameObject cage4_cam;
    public GameObject cage5_cam;
    public GameObject cage6_cam;
    public GameObject cage7_cam;
    public GameObject cage8_cam;
    public GameObject map_cam;
	public GUITexture  icon;
	public GUITexture exit;
	public dfButton pause;
	public dfButton yes;
	public dfButton no;
	public dfTextureSprite panel;

    public Animator anim;
    int rand;


    public Material sky1;
    public Material sky2;
    public Material sky3;
    public Material sky4;
    public GameObject rain;

    public GameObject Lights;
    public GameObject DirLight;
    float v;
  
    void Start()
    {


        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run gets the first look:
        // sky1, extra lights on, directional light at intensity 0. Any value other than 0 or 1
        // leaves the skybox and lights as they are.
        if (PlayerPrefs.GetInt("Day") == 0)
        {
           
            RenderSettings.skybox = sky1;
            Lights.gameObject.SetActive(true);
            DirLight.GetComponent<Light>().intensity = 0;

           
        }
        else if (PlayerPrefs.GetInt("Day") == 1)
        {
            Lights.gameObject.SetActive(false);
            RenderSettings.skybox = sky2;
            DirLight.GetComponent<Light>().intensity = 0.5f;
          

        }
		// Time stays frozen until another handler sets timeScale back to 1.
		Time.timeScale = 0;

        Main_cam.camera.enabled = true;
        cage_cam.camera.enabled = false;
        cage2_cam.camera.enabled = false;
        cage3_cam.camera.enabled = false;
        cage4_cam.camera.enabled = false;
        cage5_cam.camera.enabled = false;
        cage6_cam.camera.enabled = false;
        cage7_cam.camera.enabled = false;
        cage8_cam.camera.enabled = false;
		map_cam.camera.enabled = false;
		exit. enabled=false;
		pause.IsEnabled = false;



      
    }
    // Update is called once per frame
    void Update()
    {
		// GetKey is true on every frame the key is held, so this runs each of those frames, not
		// once per press.
		if (Input.GetKey (KeyCode.Escape)) {

						Time.timeScale = 0;

			yes.IsVisible=true;
			no.IsVisible=true;
			panel.IsVisible=true;

			
		}

    }
}
