/*
 * A click sends stopanimation to the Main Camera to end the intro, then removes this object.
 */
using UnityEngine;
using System;

[Serializable]
public class touchtoplay : UnityEngine.MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		GameObject.Find("Main Camera").SendMessage("stopanimation");
		UnityEngine.Object.Destroy(gameObject);
	}
}
