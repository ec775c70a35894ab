/*
 * Starts the keeper's long right catch for a ball tagged football that enters faster than 5 units
 * per second toward the keeper, provided the shared keeper state is idle.
 */
using System;
using UnityEngine;
public class right_longhigh_jump : MonoBehaviour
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
					// Moving the state off idle makes the other guarded triggers ignore this ball.
					goal_keeper.goalkeeperstate = goalkeeper.rght_longup;
					GoalKeeper.GetComponent<UnityEngine.Animation>().Play("gk_long_right_catch");
				}
			}
		}
	}
}
