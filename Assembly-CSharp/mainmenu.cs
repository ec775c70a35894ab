/*
 * Runs each main-menu button, with btnsType choosing what a press does. A press first slides the
 * whole menu out; mode buttons then store the game mode on throwball and load scene 1 after a 1.66
 * second wait. Link buttons open store pages, and Credit shows the credits panel. The static
 * is_child_window_show blocks button input while a mode is loading or a child window is open.
 * Mouse events drive desktop, and touches read in Update drive mobile.
 */
using System;
using System.Collections;
using UnityEngine;
public class mainmenu : MonoBehaviour
{
	public MainButton btnsType;
	public GUITexture level_guitexture;
	public Texture2D[] level_tex2d;
	public AudioClip click_btnsSound;
	public AudioClip swipeSound;
	/// <summary>
	/// The flag is shared by every mainmenu instance and is cleared by credit and musiconoff. While
	/// it is true, clicks, hovers and touch releases do nothing, and the back key does not quit.
	/// </summary>
	[NonSerialized]
	public static bool is_child_window_show;
	public GameObject loading;
	public GameObject creditgobj;
	public AnimationClip animation_in;
	public mainmenu()
	{
		// Target is the default until the inspector sets another type.
		this.btnsType = MainButton.Target;
	}
	public virtual void Start()
	{
		// The HasKey checks write defaults only on first run, so later runs keep the saved teams
		// and sound choice.
		if (!PlayerPrefs.HasKey("playerteam"))
		{
			PlayerPrefs.SetInt("playerteam", 4);
			PlayerPrefs.SetInt("oppentsteam", 1);
		}
		if (!PlayerPrefs.HasKey("sound"))
		{
			PlayerPrefs.SetInt("sound", 1);
			PlayerPrefs.SetInt("Music", 1);
		}
		mainmenu.is_child_window_show = false;
		// Only the Target instance plays the swipe at start, so the sound plays once although
		// every button runs Start.
		if (this.btnsType == MainButton.Target)
		{
			this.swipe_sound();
		}
	}
	public virtual void btn_sound()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.click_btnsSound);
		}
	}
	public virtual void swipe_sound()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.swipeSound);
		}
	}
	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			Touch[] touches;
			for (int i = 0; i < (touches = Input.touches).Length; i++)
			{
				Touch touch = touches[i];
				if (touch.phase == TouchPhase.Began && this.level_guitexture.HitTest(touch.position))
				{
					this.level_guitexture.texture = this.level_tex2d[1];
				}
				if (touch.phase == TouchPhase.Ended)
				{
					// A release starts the action only on mobile and with no child window open,
					// while the texture resets for every ended touch.
					if (this.level_guitexture.HitTest(touch.position) && !mainmenu.is_child_window_show && this.IsMobile() && !mainmenu.is_child_window_show)
					{
						base.StartCoroutine(this.action_up());
					}
					this.level_guitexture.texture = this.level_tex2d[0];
				}
			}
		}
		// Only the Target instance reacts to the Android back key, so Quit is called from one
		// place.
		if (this.btnsType == MainButton.Target && Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape) && !mainmenu.is_child_window_show)
		{
			Application.Quit();
		}
	}
	public virtual void OnMouseEnter()
	{
		this.btn_sound();
		if (!this.IsMobile() && !mainmenu.is_child_window_show)
		{
			this.level_guitexture.texture = this.level_tex2d[1];
		}
	}
	public virtual void OnMouseExit()
	{
		if (!this.IsMobile() && !mainmenu.is_child_window_show)
		{
			this.level_guitexture.texture = this.level_tex2d[0];
		}
	}
	public virtual void OnMouseUp()
	{
		if (!this.IsMobile() && !mainmenu.is_child_window_show)
		{
			base.StartCoroutine(this.action_up());
		}
	}
	/// <summary>
	/// Plays the "out" animation of every menu button, when a mode button is pressed.
	/// </summary>
	public virtual void btns_out()
	{
		if (this.btnsType == MainButton.Target || this.btnsType == MainButton.Chance || this.btnsType == MainButton.Timed || this.btnsType == MainButton.Player2 || this.btnsType == MainButton.Practis)
		{
			// Find uses these paths under mainmenu and returns only active objects, so all eight
			// buttons must exist and be active.
			GameObject.Find("mainmenu/btn_target").GetComponent<UnityEngine.Animation>().Play("out_target");
			GameObject.Find("mainmenu/btn_chance").GetComponent<UnityEngine.Animation>().Play("out_chance");
			GameObject.Find("mainmenu/btn_timed").GetComponent<UnityEngine.Animation>().Play("out_timed");
			GameObject.Find("mainmenu/btn_2player").GetComponent<UnityEngine.Animation>().Play("out_2player");
			GameObject.Find("mainmenu/btn_practes").GetComponent<UnityEngine.Animation>().Play("out_practic");
			GameObject.Find("mainmenu/btn2_moregames").GetComponent<UnityEngine.Animation>().Play("btn2_out_moregames");
			GameObject.Find("mainmenu/btn2_rate").GetComponent<UnityEngine.Animation>().Play("btn2_out_rate");
			GameObject.Find("mainmenu/btn2_speaker").GetComponent<UnityEngine.Animation>().Play("btn2_out_exit");
		}
	}
	public virtual IEnumerator action_up()
	{
		// btns_out runs for every type but animates only for the five mode buttons.
		this.btns_out();
		switch (this.btnsType)
		{
		case MainButton.Target:
			this.swipe_sound();
			// GameStatus is static, so the chosen mode stays set across the scene load.
			throwball.GameStatus = game_status.Target;
			// Setting the flag before the wait blocks other presses during the 1.66 second
			// slide-out. The wait lets the out animations finish before loading is shown and scene
			// 1 loads.
			mainmenu.is_child_window_show = true;
			yield return new WaitForSeconds(1.66f);
			Debug.Log("target");
			this.loading.active = true;
			Application.LoadLevel(1);
			break;
		case MainButton.Chance:
			this.swipe_sound();
			throwball.GameStatus = game_status.Chance;
			mainmenu.is_child_window_show = true;
			yield return new WaitForSeconds(1.66f);
			Debug.Log("Chance");
			this.loading.active = true;
			Application.LoadLevel(1);
			break;
		case MainButton.Timed:
			this.swipe_sound();
			throwball.GameStatus = game_status.TimeBase;
			mainmenu.is_child_window_show = true;
			yield return new WaitForSeconds(1.66f);
			Debug.Log("TimeBase");
			this.loading.active = true;
			Application.LoadLevel(1);
			break;
		case MainButton.Player2:
			this.swipe_sound();
			throwball.GameStatus = game_status.Player2;
			mainmenu.is_child_window_show = true;
			yield return new WaitForSeconds(1.66f);
			Debug.Log("Player2");
			this.loading.active = true;
			Application.LoadLevel(1);
			break;
		case MainButton.Practis:
			this.swipe_sound();
			throwball.GameStatus = game_status.Practic;
			mainmenu.is_child_window_show = true;
			yield return new WaitForSeconds(1.66f);
			Debug.Log("Practic");
			this.loading.active = true;
			Application.LoadLevel(1);
			break;
		// Link buttons leave the flag false, so the menu still responds after returning.
		case MainButton.MoreApps:
			Debug.Log("more");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			break;
		case MainButton.Rateus:
			Debug.Log("rate");
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.freekick");
			break;
		case MainButton.Credit:
			Debug.Log("credit");
			// Credit sets the flag and shows the credits object; credit clears the flag again on
			// the back key, or through resetbtn after a click.
			mainmenu.is_child_window_show = true;
			this.creditgobj.active = true;
			break;
		// Exit only logs; quitting is done by the back-key check in Update.
		case MainButton.Exit:
			Debug.Log("exit");
			break;
		}
	}
	public virtual bool IsMobile()
	{
		bool mobile = Application.platform == RuntimePlatform.Android;
		if (!mobile)
		{
			mobile = (Application.platform == RuntimePlatform.IPhonePlayer);
		}
		return mobile;
	}
}
