/*
 * Drives one main-menu button whose BtnType picks the action it runs. Hover or touch swaps
 * level_guitexture between level_tex2d[0], the normal image, and level_tex2d[1], the pressed
 * image. Releasing over the button runs action_up as a coroutine. Start writes PlayerPrefs
 * defaults for teams and sound on the first run. is_child_window_show is shared with mainmenu, and
 * while it is set it blocks every button action and the Android Escape quit. Play, Setting and
 * Tournament animate the three main buttons out and wait 1.4 seconds before changing screen or
 * scene.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
public class MainMenuController : MonoBehaviour
{
    public Btn BtnType = Btn.Play;
    public GUITexture level_guitexture ;
    public Texture2D[] level_tex2d;
    public AudioClip click_BtnSound;
    public AudioClip swipeSound;
    public GameObject selection_team;
    public GameObject gameobject;
    public GameObject window_exit;
    /// <summary>
    /// Reads and writes the static flag on mainmenu, so every controller instance shares one value.
    /// </summary>
    public static bool is_child_window_show { get { return mainmenu.is_child_window_show; } set { mainmenu.is_child_window_show = value; } }
    /// <summary>
    /// Static toggle for the MoreGames button: a press opens the link only when the flag is false,
    /// so the link opens on every second press.
    /// </summary>
    public static bool leadbolt_fre;

    void Start()
    {
        // Team defaults are written only when no playerteam key exists, so a saved choice survives
        // later launches.
        if(!PlayerPrefs.HasKey("playerteam"))
        {
            PlayerPrefs.SetInt("playerteam",4);
            PlayerPrefs.SetInt("oppentsteam",1);
        }
        // Sound and Music default to on. The music player on the object named Music is told to
        // start only on this first run.
        if(!PlayerPrefs.HasKey("sound"))
        {
            PlayerPrefs.SetInt("sound",1);
            PlayerPrefs.SetInt("Music",1);
            GameObject.Find("Music").SendMessage("music");
        }
        // Cleared on start so a freshly loaded menu accepts button presses again.
        is_child_window_show=false;
        swipe_sound();
        int r=0;
        int p=0;
        // Both draws come from 0 to 4, because the int Range excludes its upper bound; the loop
        // redraws p until it differs from r.
        r=UnityEngine.Random.Range(0,5);
        p=UnityEngine.Random.Range(0,5);
        while(p==r)
        p=UnityEngine.Random.Range(0,5);
    }
    public void btn_sound()
    {
     if(PlayerPrefs.GetInt("sound")==1)
         GetComponent<AudioSource>().PlayOneShot(click_BtnSound);
         Debug.Log ("PlayerPrefs.GetInt(Speaker)   = "+PlayerPrefs.GetInt("Speaker"));
    }


    public void swipe_sound()
    {
        if(BtnType==Btn.Play && PlayerPrefs.GetInt("sound")==1)
        {     
           GetComponent<AudioSource>().PlayOneShot(swipeSound);

        }
    }

    void Update()
    {

        // A touch that begins on the texture shows the pressed image. A touch that ends on it runs
        // the action. Any ended touch restores the normal image, even one that slid off the
        // button.
        if (Input.touchCount > 0) {
            foreach (Touch t in Input.touches) {
                if (t.phase == TouchPhase.Began && level_guitexture.HitTest (t.position)) {
                    level_guitexture.texture = level_tex2d [1];
                }
                if (t.phase == TouchPhase.Ended) {
                    if (level_guitexture.HitTest(t.position)) {

                        StartCoroutine(action_up());
                    }
                    level_guitexture.texture = level_tex2d [0];
                }
            }
        }

        // Only the Play button's instance handles the back key, and it quits only when no child
        // window is open.
        if( BtnType==Btn.Play && Application.platform == RuntimePlatform.Android)
            if (Input.GetKeyUp (KeyCode.Escape)) {
                if(!is_child_window_show)
                    Application.Quit ();

            }
    }
    
    public  void  OnMouseEnter() {

        btn_sound();
        level_guitexture.texture =  level_tex2d[1];
    }
    
    public void OnMouseExit()
	{
        level_guitexture.texture =  level_tex2d[0];
    }
    
    public void OnMouseUp()
    {
        // On iOS and Android the touch loop in Update already runs the action, so a tap is not
        // handled twice.
        if(!IsMobile())
        {
            StartCoroutine(action_up());
        }
    }


public IEnumerator action_up() {
        // While a child window is shown, no branch runs and the coroutine ends at once.
        if(!is_child_window_show)
		switch (BtnType)
		{
		   case (Btn.Play): 		 
				swipe_sound();

				GameObject.Find("GameObject/btn_play").GetComponent<UnityEngine.Animation>().Play("btn_play_selector");
				GameObject.Find("GameObject/btn_team").GetComponent<UnityEngine.Animation>().Play("btn_team_selector");

				GameObject.Find("GameObject/btn_setting").GetComponent<UnityEngine.Animation>().Play("btn_setting_selector");

				yield return new WaitForSeconds(1.4f);
				// Play hides the menu root and shows team selection, with is_tounament_match 0
				// marking a normal match.
				GameObject.Find("GameObject").active=false;
				PlayerPrefs.SetInt("is_tounament_match",0);
				selection_team.active=true;




			  break;
			  
			  
		   case (Btn.Credit):
			// Credit and Helps show the gameobject panel and set the shared flag, which blocks the
			// other buttons and the Escape quit until it is cleared.
			gameobject.active=true;
			is_child_window_show =true;
			Debug.Log("credit");

			break;

		   case (Btn.Helps):
			gameobject.active=true;
			is_child_window_show =true;

			Debug.Log("help");

			break;

		   case (Btn.MoreGames):
			 if( leadbolt_fre)
				leadbolt_fre=false;
			 else
			 { 
				leadbolt_fre=true;
				Application.OpenURL("https://itunes.apple.com/us/developer/sample-studio/id0000000000");
			 }
			break;

			case (Btn.AdsFree):
		 		 Application.OpenURL("https://itunes.apple.com/us/app/world-football-soccer-cup/id1194432732?ls=1&mt=8");
				break;


			case (Btn.Setting): 
		
				swipe_sound();

				GameObject.Find("GameObject/btn_play").GetComponent<UnityEngine.Animation>().Play("btn_play_selector");
				GameObject.Find("GameObject/btn_team").GetComponent<UnityEngine.Animation>().Play("btn_team_selector");

				GameObject.Find("GameObject/btn_setting").GetComponent<UnityEngine.Animation>().Play("btn_setting_selector");

				yield return new WaitForSeconds(1.4f);

				// Unlike Play, Setting leaves the menu root active and does not write
				// is_tounament_match.
				selection_team.active=true;
			  break;
		  case (Btn.Tournament): 
				Debug.Log("Tournament");

				swipe_sound();
 
				GameObject.Find("GameObject/btn_play").GetComponent<UnityEngine.Animation>().Play("btn_play_selector");
				GameObject.Find("GameObject/btn_team").GetComponent<UnityEngine.Animation>().Play("btn_team_selector");
		
				GameObject.Find("GameObject/btn_setting").GetComponent<UnityEngine.Animation>().Play("btn_setting_selector");
		
				yield return new WaitForSeconds(1.4f);							
				// LoadLevel takes effect only after the current frame, so the SetInt that follows
				// still runs before the scene changes.
				Application.LoadLevel("tournament");
				PlayerPrefs.SetInt("is_tounament_match",2);




				break;
			}
	
}

    public  bool IsMobile()
    {
        // Counts only the iPhone player and Android runtime as mobile; the editor and desktop
        // players return false.
        bool mobile = Application.platform == RuntimePlatform.IPhonePlayer;
        if (!mobile)
        {
            mobile = Application.platform == RuntimePlatform.Android;
        }
        return mobile;
    }
}
