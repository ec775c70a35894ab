/*
 * Drives one menu button drawn as a GUITexture. Touches and mouse hover swap level_tex2d[0]
 * (normal) for level_tex2d[1] (pressed) and play a click sound. A release on the button starts
 * action_up, which waits one second and then acts according to BtnType. Play shows the loading
 * object and loads scene 1. Adsfree opens an external store page. Back re-enables the main menu,
 * hides this panel and resets named scene objects.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public enum MenuAction{
	Play,
	Back,
	Adsfree,	
}
[Serializable]
public class menu_play_back : MonoBehaviour {

	public MenuAction BtnType = MenuAction.Play;
	public GUITexture level_guitexture;
	public Texture2D[] level_tex2d;
	public AudioClip click_BtnSound;
	public AudioClip swipeSound;
	public GameObject loading;
	public GameObject gameobject;
	public GameObject mainmenu;
	// Use this for initialization
	public virtual void  Start (){
		
		swipe_sound ();
		Debug.Log("presssesd");
	}
	
	//btn click sound
	public virtual void  btn_sound (){
		// A missing "sound" key reads as 0, so the sound plays only when the preference is stored
		// as 1.
		if(PlayerPrefs.GetInt("sound")==1)
		GetComponent<AudioSource>().PlayOneShot(click_BtnSound);
	}
	//swipe sound
	public virtual void  swipe_sound (){
		if(BtnType==MenuAction.Play && PlayerPrefs.GetInt("sound")==1)
			GetComponent<AudioSource>().PlayOneShot(swipeSound);
	}
	
	public virtual void  Update (){
		if(Input.touchCount > 0)
 		{
			// A touch that begins on the button presses it, and a touch that ends on it triggers
			// the action.
			for(var i = 0; i < Input.touches.Length; i++)
			{
			
  				if (Input.touches[i].phase == TouchPhase.Began) {
  					
					    if(level_guitexture.HitTest(Input.touches[i].position))
						{
							level_guitexture.texture=level_tex2d[1];
							btn_sound();
						}
				}
				
				if (Input.touches[i].phase == TouchPhase.Ended) {
						if(level_guitexture.HitTest(Input.touches[i].position))
						{
							StartCoroutine(action_up());
						}
						 // Every ended touch restores the normal texture, whether it ended on the
						 // button or not.
						 level_guitexture.texture=level_tex2d[0];
						
  				}
				
			}
		}

	}
	
public virtual void  OnMouseEnter (){
	btn_sound ();
	level_guitexture.texture=level_tex2d[1];
	
}
//mouse exit
public virtual void  OnMouseExit (){
	level_guitexture.texture=level_tex2d[0];
}
//mouse up
public virtual void  OnMouseUp (){
	
	// Mouse release is ignored on Android and iPhone, where Update handles touches.
	if(!IsMobile())
	{
		StartCoroutine(action_up());
	}
}
	
	public virtual IEnumerator  action_up (){
		// The one-second delay comes before every action.
		yield return new WaitForSeconds(1);
		if(BtnType==MenuAction.Play)
		{
			swipe_sound();
			loading.active=true;
			Application.LoadLevel(1);
		}
		else if(BtnType==MenuAction.Adsfree)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.football.adsfree&hl=en");
		}
		else if(BtnType==MenuAction.Back)
		{
			mainmenu.active=true;	
			gameobject.active=false;
			
			// The scene must contain these named objects. Otherwise Find returns null and the call
			// throws.
			GameObject.Find("flag").SendMessage("resetflage");
			GameObject.Find("GameObject/btn_play").GetComponent<UnityEngine.Animation>().Play("btn_play_normal");
			GameObject.Find("GameObject/btn_team").GetComponent<UnityEngine.Animation>().Play("btn_team_normal");
			GameObject.Find("GameObject/btn_setting").GetComponent<UnityEngine.Animation>().Play("btn_setting_normal");
		}
		
	}
	
	   public virtual bool IsMobile () {
   	
     	var mobile = Application.platform == RuntimePlatform.Android;
    	if (!mobile) {
        mobile = Application.platform == RuntimePlatform.IPhonePlayer;

      }
     
      return mobile;
   }
}
