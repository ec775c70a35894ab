/*
 * Plays or stops this object's audio from the saved sound flag, at start and whenever music is
 * called. resetbtn clears the menu's child-window flag after half a second.
 */
using System.Collections;
using UnityEngine;
public class musiconoff : MonoBehaviour
{
	public virtual void Start()
	{
		this.music();
	}
	public virtual void Update()
	{
	}
	public virtual void music()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			base.GetComponent<AudioSource>().Play();
			return;
		}
		base.GetComponent<AudioSource>().Stop();
	}
	public virtual IEnumerator resetbtn()
	{
		yield return new WaitForSeconds(0.5f);
		mainmenu.is_child_window_show = false;
		yield break;
	}
}
