/*
 * Shows the end-of-round screens by enabling the shared Common object plus one panel. The panel is
 * either the single-player result with the best score saved per level, the pause window, or the
 * two-player winner panel.
 */
using System.Collections;
using UnityEngine;
public class gameover : MonoBehaviour
{
	public GameObject Common;
	public GameObject ResultPanel;
	public GameObject gameover_for_2player;
	public GameObject pause_window;
	public GUIText Best_score;
	public GUIText Total_score;
	public GUITexture winner_player_gui;
	public Texture2D[] winner_player_texture;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual IEnumerator gameoverf(int gamelevel)
	{
		AdsManager.Instance.ShowUnityAdmob();
		// Best scores are kept per level under best_score followed by the level number, for
		// example best_score2 for level 2. GetInt returns 0 for a missing key, so any positive
		// first score is saved.
		int best_score = PlayerPrefs.GetInt("best_score" + gamelevel);
		if (throwball.total_score > best_score)
		{
			PlayerPrefs.SetInt("best_score" + gamelevel, throwball.total_score);
			best_score = throwball.total_score;
		}
		// Concatenating with an empty string turns the integer scores into label text.
		this.Total_score.text = string.Empty + throwball.total_score;
		this.Best_score.text = string.Empty + best_score;
		this.Common.active = true;
		this.ResultPanel.active = true;
		yield return new WaitForSeconds(2f);
		yield break;
	}
	public virtual void pause()
	{
		this.Common.active = true;
		this.pause_window.active = true;
	}
	public virtual void gameover_for_2playerf(int winner)
	{
		this.Common.active = true;
		// winner indexes the winner textures directly, so it must be a valid index into that array.
		this.winner_player_gui.texture = this.winner_player_texture[winner];
		this.gameover_for_2player.active = true;
	}
	public virtual void Reserved(int nos)
	{
	}
}
