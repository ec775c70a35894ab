/*
 * A click requests an ad, pauses the gameover screen unless the game has ended, and freezes time.
 */
using UnityEngine;
using System;

[Serializable]
public class pause : UnityEngine.MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		AdsManager.Instance.ShowUnityAdmob();
		if (!throwball.is_gameover)
		{
			GameObject.Find("gameover").SendMessage("pause");
		}
		Time.timeScale = 0f;
	}
}
