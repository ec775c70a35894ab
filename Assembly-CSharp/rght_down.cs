/*
 * Starts the keeper's right-down dive when a ball tagged football enters faster than 5 units per
 * second toward the keeper while the shared keeper state is idle.
 */
using System;
using UnityEngine;
public class rght_down : MonoBehaviour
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
					// The log text names a different clip from the one played below.
					Debug.Log("gk_low_catch");
					goal_keeper.goalkeeperstate = goalkeeper.rght_down;
					GoalKeeper.GetComponent<UnityEngine.Animation>().Play("rght_down");
				}
			}
		}
	}
}
