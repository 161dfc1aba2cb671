/*
 * Reacts to a collider tagged "mimi" entering or leaving this object's trigger. On entry it shows
 * the icon, plays this object's audio and sets the static flag for this object's tag (Track1 sets
 * cam1, up to Track8 and cam8). On exit it clears that flag, hides the icon and stops the audio.
 * The flags are static, so every Tapcage2 in the scene shares them and other code can read which
 * track is occupied.
 */
using UnityEngine;

public class Tapcage2 : MonoBehaviour {
	//所有笼子的python摄像头
	public  GameObject cage1_Cam;
	public  GameObject cage2_Cam;
	public  GameObject cage3_Cam;
	public  GameObject cage4_Cam;
	public  GameObject cage5_Cam;
	public  GameObject cage6_Cam;
	public  GameObject cage7_Cam;
	public  GameObject cage8_Cam;

	RaycastHit raycasthit;
	Ray ray;
	private int count=0;
	//给ipad上添加一个笔记符号
	public dfButton icon;

	/// <summary>
	/// There is one value per flag across all instances. An instance writes only the flag named by
	/// its own tag, and that flag stays true until the matching trigger exit.
	/// </summary>
	public static bool cam1 = false;
	public static bool cam2 = false;
	public static bool cam3 = false;
	public static bool cam4 = false;
	public static bool cam5 = false;
	public static bool cam6 = false;
	public static bool cam7 = false;
	public static bool cam8 = false;


	// Use this for initialization
	void Start () {
	
	}

	void Update () {

	}

	//人一进入触发器里，摄像头就相应地亮起来
	void OnTriggerEnter(Collider col)
	{
		// Any other collider is ignored. The tag checks below are separate ifs, so an object
		// tagged outside Track1 to Track8 neither shows the icon nor plays sound.
		if (col.gameObject.tag == "mimi")
		{
			//用标签的方式进行判定
			if (this.gameObject.tag.Equals("Track1"))
			{
				icon.IsVisible = true;
				cam1=true;
				audio.Play ();
			}
			if (this.gameObject.tag.Equals("Track2"))
			{
				icon.IsVisible = true;
				cam2=true;
				audio.Play ();
			}
			if (this.gameObject.tag.Equals("Track3"))
			{
				icon.IsVisible = true;
				cam3=true;
				audio.Play ();
			}
			if (this.gameObject.tag.Equals("Track4"))
			{
				icon.IsVisible = true;
				cam4=true;
				audio.Play ();
			}
			if (this.gameObject.tag.Equals("Track5"))
			{
				icon.IsVisible = true;
				cam5=true;
				audio.Play ();
			}
			if (this.gameObject.tag.Equals("Track6"))
			{
				icon.IsVisible = true;
				cam6=true;
				audio.Play ();
			}
			if (this.gameObject.tag.Equals("Track7"))
			{
				icon.IsVisible = true;
				cam7=true;
				audio.Play ();
			}
			if (this.gameObject.tag.Equals("Track8"))
			{
				icon.IsVisible = true;
				cam8=true;
				audio.Play ();
			}
		}
	}

	/// <summary>
	/// Handles solid collisions only, hiding the icon without clearing any flag or stopping audio.
	/// </summary>
	void OnCollisionExit(Collision col)
	{
		if (col.gameObject.tag == "mimi")
		{
			icon.IsVisible = false;
		}
	}

	//在碰撞触发器中，人一离开触发器，摄像头相应地暗下来
	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag=="mimi")
			{
			//用标签的方式进行判定
			if (this.gameObject.tag.Equals("Track1"))
			{
				cam1=false;
				icon.IsVisible = false;
				audio.Stop ();
			}//if
			
			if (this.gameObject.tag.Equals("Track2"))
			{
				cam2=false;
				icon.IsVisible = false;
				audio.Stop ();
			}//if
			
			if (this.gameObject.tag.Equals("Track3"))
			{
				cam3=false;
				icon.IsVisible = false;
				audio.Stop ();
			}//if
	
			if (this.gameObject.tag.Equals("Track4"))
			{
				cam4=false;
				audio.Stop ();
				icon.IsVisible = false;
			}//if
		
			if (this.gameObject.tag.Equals("Track5"))
			{
				cam5=false;
				audio.Stop ();
				icon.IsVisible = false;
			}//if
	
			if (this.gameObject.tag.Equals("Track6"))
			{
				cam6=false;
				audio.Stop ();
				icon.IsVisible = false;
			}//if
	
			if (this.gameObject.tag.Equals("Track7"))
			{
				cam7=false;
				icon.IsVisible = false;
				audio.Stop ();
			}//if
			
			if (this.gameObject.tag.Equals("Track8"))
			{
				cam8=false;
				audio.Stop ();
				icon.IsVisible = false;
			}//if
		}//if
	}


	public void cameraControll()
	{

	}
}
