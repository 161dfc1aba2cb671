/*
 * Loads scene 0 when this object is named "MainMenu". Otherwise it resumes time and restores the
 * in-game buttons.
 */
using UnityEngine;

public class Resume : MonoBehaviour
{

    public dfButton pause;
    public dfButton quit;
    public dfButton rain;
	public dfButton main;


    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {
        


        if (gameObject.name != "MainMenu")
        {


            // This undoes the zero timeScale set when pausing.
            Time.timeScale = 1;
            pause.IsVisible = true;
            control.IsVisible = false;
            quit.IsVisible = false;
			main.IsVisible=false;
            rain.IsVisible = true;

        }

        else
        {

            Application.LoadLevel(0);

        }
    }
}
