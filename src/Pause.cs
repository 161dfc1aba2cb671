/*
 * On click, pauses the game and swaps the pause button for the resume, quit and main buttons. It
 * then flags Update to try showing one ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class Pause : MonoBehaviour
{

    // Use this for initialization

    public dfButton resume;
    public dfButton quit;
    public dfButton Rain;
    public dfButton main;
    bool Once=false;


    void Start()
    {

    }


    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {
		Once=true;
		// Update is called even while timeScale is 0, so the ad check below still runs while
		// paused.
		print("SHOW ADS");


        Time.timeScale = 0;
        control.IsVisible = false;
        resume.IsVisible = true;
        quit.IsVisible = true;
		main.IsVisible=true;
        Rain.IsVisible = false;



    }
    // Update is called once per frame
    void Update()
    {

		if (Once) {

			// Providers are tried in order: Unity Advertisement, then Heyzap video, then Heyzap
			// interstitial.
			if (Advertisement.IsReady()) {

				Advertisement.Show();

				Once=false;
				
			} 
			
			else if(Heyzap.HZVideoAd.isAvailable())
			{
				
				Heyzap.HZVideoAd.show();
				
				Once=false;
			}
			
			else if(Heyzap.HZInterstitialAd.isAvailable())
			{
				
				Heyzap.HZInterstitialAd.show();
				
				Once=false;
			}
			
			else {

				// This branch leaves Once set, so on each later frame the first three providers
				// are checked again until one of them shows.
				StartApp.StartAppWrapper.showAd();				
				StartApp.StartAppWrapper.loadAd();

			}
			

		}

    }


}
