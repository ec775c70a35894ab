/*
 * Plays the long left catch when a fast ball tagged football enters heading toward the keeper and
 * the shared keeper state is idle. It leaves that state unchanged.
 */
using System;
using UnityEngine;
public class left_high_jump : MonoBehaviour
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
					GoalKeeper.GetComponent<UnityEngine.Animation>().Play("long_left_catch");
				}
			}
		}
	}
}
