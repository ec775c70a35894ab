/*
 * Sets a static flag when the primary button goes down over a collider tagged football under the
 * mouse, and clears it only on release while still over one.
 */
using System;
using UnityEngine;

[Serializable]
public class touchonfootball : MonoBehaviour
{
	[NonSerialized]
	public static bool islaunch_ball;

	public virtual void Start()
	{
		islaunch_ball = false;
	}

	public virtual void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit raycastHit;
		// The return value is ignored; on a miss the hit keeps a null collider, which the checks
		// below reject.
		Physics.Raycast(ray.origin, ray.direction, out raycastHit);
		if (Input.GetButtonDown("Fire1") && raycastHit.collider != null && raycastHit.collider.tag == "football")
		{
			islaunch_ball = true;
		}
		if (Input.GetButtonUp("Fire1") && raycastHit.collider != null && raycastHit.collider.tag == "football")
		{
			islaunch_ball = false;
		}
	}
}
