using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Boo.Lang;

[Serializable]
public class touchtoplay : UnityEngine.MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		GameObject.Find("Main Camera").SendMessage("stopanimation");
		UnityEngine.Object.Destroy(gameObject);
	}
}
