/*
 * On click, hides this button and resume, then shows the yes/no confirmation with its panel.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{

    public dfButton resume;
    public dfButton yes;
    public dfButton no;
    public dfTextureSprite panel;
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {


        control.IsVisible = false;
        resume.IsVisible = false;
        yes.IsVisible = true;
        no.IsVisible = true;
        panel.IsVisible = true;
    }

   
}
