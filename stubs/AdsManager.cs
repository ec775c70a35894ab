// Stand-in for the game's ad service, which is not rebuilt here: it shows no ad and logs the call.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowUnityAdmob()
	{
		Debug.Log("AdsManager.ShowUnityAdmob: the stand-in shows no ad");
	}
}
