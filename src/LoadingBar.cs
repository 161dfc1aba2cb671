/*
 * Fills an image over time, shows an interstitial ad once near the end and then loads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoadingBar : MonoBehaviour {
	
	// Use this for initialization
	bool OnlyOnce=true;
	
	void Start () {

		// deltaTime is scaled, so time must run for the bar to fill.
		Time.timeScale = 1;
	
	}
	
	// Update is called once per frame
	void Update () {




		// From empty, the bar passes 0.94 after about 10.4 seconds. OnlyOnce keeps the ad to a
		// single call.
		if (GetComponent<Image>().fillAmount > 0.94f && OnlyOnce)
           
        
		{ 
			
			ShowAd ();
			OnlyOnce = false;



		}

		if (GetComponent<Image>().fillAmount >= 1)
		{
			
			DisableLoadingPanelFunc();
			
			
		}

		// The fill rate is 0.09 per second, so it goes from empty to full in about 11.1 seconds.
		GetComponent<Image>().fillAmount += Time.deltaTime * 0.09f;






	}



	void ShowAd()
	{
		AdsManager.Instance.ShowInterstitial ();



	}

	void DisableLoadingPanelFunc()
	{

		Application.LoadLevel (1);

	}






}
