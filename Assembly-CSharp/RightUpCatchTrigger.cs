/*
 * Starts the goalkeeper's right-up dive when a ball tagged football enters this trigger faster
 * than 5 units per second, heading toward the keeper, while the shared keeper state is idle.
 */
using System;
using UnityEngine;
public class RightUpCatchTrigger : MonoBehaviour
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
			// Acos returns 0 to π, so times 57 this spans about 0 to 179. A ball moving straight
			// at the keeper has dot -1 and gives about 179.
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
