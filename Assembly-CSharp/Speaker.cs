/*
 * Toggles the saved sound flag between 1 and 0 on click and swaps the speaker icon to match. It
 * then sends music to the Music object so that its audio follows the new flag.
 */
using UnityEngine;
public class Speaker : MonoBehaviour
{
	public GUITexture speaker;
	public Texture2D SoundOnTexture;
	public Texture2D s_off;
	public AudioClip btnSound;
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			this.speaker.texture = this.SoundOnTexture;
		}
		else
		{
			this.speaker.texture = this.s_off;
		}
	}
	public virtual void Update()
	{
	}
	public virtual void OnMouseUp()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			this.speaker.texture = this.s_off;
			PlayerPrefs.SetInt("sound", 0);
			// The click sound is played only on the switch-off branch.
			base.GetComponent<AudioSource>().PlayOneShot(this.btnSound);
			GameObject.Find("Music").SendMessage("music");
			return;
		}
		PlayerPrefs.SetInt("sound", 1);
		GameObject.Find("Music").SendMessage("music");
		this.speaker.texture = this.SoundOnTexture;
	}
}
