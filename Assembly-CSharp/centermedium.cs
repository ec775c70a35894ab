/*
 * Plays the central catch when a ball tagged football enters faster than 5 units per second toward
 * the keeper and the ball's rigidbody is not kinematic. This trigger does not read the shared
 * keeper state.
 */
using System;
using UnityEngine;
public class centermedium : MonoBehaviour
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
				if (other.gameObject.GetComponent<Rigidbody>().velocity.magnitude > 5f && !other.gameObject.GetComponent<Rigidbody>().isKinematic)
				{
					// Once the state is off idle, the idle-guarded triggers ignore later balls.
					goal_keeper.goalkeeperstate = goalkeeper.central_lowcatch;
					GoalKeeper.GetComponent<UnityEngine.Animation>().Play("gk_central_catch");
				}
			}
		}
	}
}
