/*
 * Starts the right-up dive from this trigger, setting the shared state to RightUp and playing
 * rght_up. It fires only for a fast ball tagged football heading toward the keeper while that
 * state is idle.
 */
using System;
using UnityEngine;
public class right_high_jumpdown : MonoBehaviour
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
					goal_keeper.goalkeeperstate = goalkeeper.RightUp;
					GoalKeeper.GetComponent<UnityEngine.Animation>().Play("rght_up");
				}
			}
		}
	}
}
