/*
 * Hides the credits panel on click, or on Android's back key while a child window is shown.
 */
using UnityEngine;
public class credit : MonoBehaviour
{
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape) && mainmenu.is_child_window_show)
		{
			base.gameObject.active = false;
			mainmenu.is_child_window_show = false;
		}
	}
	public virtual void OnMouseUp()
	{
		// A click leaves is_child_window_show set; the Music object's resetbtn clears it after
		// half a second.
		base.gameObject.active = false;
		GameObject.Find("Music").SendMessage("resetbtn");
	}
}
