/*
 * Clicking this object resets the ball, and setnextbtn deactivates the object.
 */
using UnityEngine;
using System;

[Serializable]
public class next : UnityEngine.MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		GameObject.Find("soccer_ball").SendMessage("resetball");
	}

	public virtual void setnextbtn()
	{
		gameObject.active = false;
	}
}
