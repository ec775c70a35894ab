/*
 * Starts the keeper's low central catch for a fast ball tagged football heading toward the keeper,
 * but only when the shared keeper state is idle.
 */
using System;
using UnityEngine;
public class centerlow : MonoBehaviour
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
			// A zero velocity stays zero after Normalize. That gives dot 0 and an angle near 89.5,
			// which fails the test for over 90.
			vector.Normalize();
			float f = Vector3.Dot(lhs, vector);
			float angle = Mathf.Acos(f) * 57f;
			if (angle > 90f && angle < 270f)
			{
				if (other.gameObject.GetComponent<Rigidbody>().velocity.magnitude > 5f && goal_keeper.goalkeeperstate == goalkeeper.idle)
				{
					goal_keeper.goalkeeperstate = goalkeeper.central_lowcatch;
					GoalKeeper.GetComponent<UnityEngine.Animation>().Play("gk_low_catch");
				}
			}
		}
	}
}
