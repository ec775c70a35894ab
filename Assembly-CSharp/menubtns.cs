/*
 * One GUITexture button whose btn_type string picks an action: replay reloads scene index 0, quit
 * exits the app, and credit and more only log. Touch and mouse both swap between the normal and
 * selected images and call action_perform_on_btns on release. Each frame with touches also writes
 * the touch position into gui_postion.
 */
using UnityEngine;

public class menubtns : MonoBehaviour
{
    public string btn_type;

    public GUITexture BtnGuiTexture;

    public Texture2D normalBtnImage;

    public Texture2D SelecterBtnImage;

    public GUIText gui_postion;

    public void Update()
{
    if (Input.touchCount > 0)
    {
        foreach (Touch t in Input.touches)
        {
            if (t.phase == TouchPhase.Began && BtnGuiTexture.HitTest(t.position))
            {
                BtnGuiTexture.texture = SelecterBtnImage;
                Debug.Log("touch  = ");
            }
            
            // A touch that ends off the texture still restores the normal image, so dragging away
            // cancels the press without firing.
            if (t.phase == TouchPhase.Ended)
            {
                if (BtnGuiTexture.HitTest(t.position))
                {
                    action_perform_on_btns();
                }
                
                BtnGuiTexture.texture = normalBtnImage;
            }
            
            // This runs for every touch, so with several fingers the text ends up showing the last
            // entry in Input.touches.
            gui_postion.text = "" + t.position;
        }
    }
}

    public void OnMouseEnter()
{
    Debug.Log("touch  = ");
    BtnGuiTexture.texture = SelecterBtnImage;
}

    public void OnMouseExit()
{
    BtnGuiTexture.texture = normalBtnImage;
}

    public void OnMouseUp()
{
    action_perform_on_btns();
}

    public void action_perform_on_btns()
{
    // Matching is exact and case-sensitive, and an unknown btn_type does nothing.
    if (btn_type == "replay")
    {
        Application.LoadLevel(0);
    }
	else if (btn_type == "credit")
    {
        Debug.Log("credit");
    }
	else if (btn_type == "more")
    {
        Debug.Log("more");
    }
	else if (btn_type == "quit")
    {
        Application.Quit();
    }
}

}
