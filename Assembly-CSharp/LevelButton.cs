/*
 * Drives one in-game menu button drawn as a GUITexture. Hovering or touching it swaps to the
 * pressed texture (index 1), and leaving or lifting swaps back to the normal one (index 0), so the
 * array needs at least two entries. Releasing on the button runs the action chosen by Btn_status.
 * Touches are read every frame in Update, and mouse releases act only off mobile, so a press runs
 * once. Each listed action sets Time.timeScale back to 1, which undoes a paused game.
 */
using UnityEngine;
public class LevelButton : MonoBehaviour
{
	public btns_warning Btn_status;
	public GUITexture level_guitexture;
	public Texture2D[] level_tex2d;
	public AudioClip click_btns_warningSound;
	public bool _is_btn_pressed;
	public LevelButton()
	{
		// The default is the main-menu action, but a value set in the inspector replaces it.
		this.Btn_status = btns_warning.mainmenu;
	}
	public virtual void Start()
	{
	}
	public virtual void btn_sound()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			base.GetComponent<AudioSource>().PlayOneShot(this.click_btns_warningSound);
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
					if (this.level_guitexture.HitTest(touch.position))
					{
						this.action_up();
					}
					// Any touch that ends, on the button or off it, restores the normal texture,
					// so dragging off cancels the action and also clears the pressed look.
					this.level_guitexture.texture = this.level_tex2d[0];
				}
			}
		}
	}
	public virtual void OnMouseEnter()
	{
		this.btn_sound();
		this.level_guitexture.texture = this.level_tex2d[1];
	}
	public virtual void OnMouseExit()
	{
		this.level_guitexture.texture = this.level_tex2d[0];
	}
	public virtual void OnMouseUp()
	{
		if (!this.IsMobile())
		{
			this.action_up();
		}
	}
	public virtual void action_up()
	{
		switch (this.Btn_status)
		{
		case btns_warning.mainmenu:
			Application.LoadLevel(0);
			Time.timeScale = 1f;
			return;
		case btns_warning.resume:
			Time.timeScale = 1f;
			// GameObject.Find returns only active objects, so commen and pause must both be active
			// here or Find gives null.
			GameObject.Find("commen").gameObject.active = false;
			GameObject.Find("pause").gameObject.active = false;
			return;
		case btns_warning.retry:
			Time.timeScale = 1f;
			Application.LoadLevel(1);
			return;
		case btns_warning.pause:
			Debug.Log("exit");
			Time.timeScale = 1f;
			return;
		default:
			return;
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
