/*
 * Each Update, hit-tests every touch that began this frame against this object's GUITexture.
 */
using UnityEngine;
using System;

[Serializable]
public class Jump_Button : UnityEngine.MonoBehaviour
{
	public GameObject player;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			if (touch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch.position))
			{
			}
		}
	}
}
