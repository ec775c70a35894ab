using UnityEngine;
using System;

[Serializable]
public class GameIntro : UnityEngine.MonoBehaviour
{
	public Texture2D touchtoplay;
	public bool is_game_play;

	/// <summary>
	/// The ball waits on spot 1 while the intro camera animation plays.
	/// </summary>
	public virtual void Start()
	{
		GameObject.Find("soccer_ball").SendMessage("position_change", 1);
		GetComponent<UnityEngine.Animation>().Play("camera movement");
	}

	/// <summary>
	/// Reached from touchtoplay. Clearing is_intro_playing lets throwball.gamesceneset start updating
	/// the mode's counters and timer.
	/// </summary>
	public virtual void stopanimation()
	{
		is_game_play = true;
		GetComponent<UnityEngine.Animation>().Stop("camera movement");
		throwball.is_intro_playing = false;
		GameObject.Find("soccer_ball").SendMessage("position_change", 1);
	}
}
