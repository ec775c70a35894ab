/*
 * Makes the goalkeeper do a high central catch when a ball tagged football enters faster than 5
 * units per second, moving against the keeper's forward direction, while the shared keeper state
 * is idle.
 */
using System;
using UnityEngine;
public class centerhigh : MonoBehaviour
{
	public GameObject GoalKeeper;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "football")
		{
			Vector3 lhs = GoalKeeper.transform.forward;
			Vector3 vector = other.gameObject.GetComponent<Rigidbody>().velocity;
			vector.Normalize();
			float f = Vector3.Dot(lhs, vector);
			float angle = Mathf.Acos(f) * 57f;
			if (angle > 90f && angle < 270f)
			{
				if (other.gameObject.GetComponent<Rigidbody>().velocity.magnitude > 5f && goal_keeper.goalkeeperstate == goalkeeper.idle)
				{
					goal_keeper.goalkeeperstate = goalkeeper.central_highcatch;
					// The clip speed is set to 2 before Play, so the catch runs at double rate
					// from its first frame.
					GoalKeeper.GetComponent<UnityEngine.Animation>()["gk_highcatch"].speed = 2f;
					GoalKeeper.GetComponent<UnityEngine.Animation>().Play("gk_highcatch");
				}
			}
		}
	}
}
