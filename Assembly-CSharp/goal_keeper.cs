/*
 * Drives the keeper from the static goalkeeperstate, which any script can switch. In idle it
 * crossfades the idle clip and, while the ball is more than 7 units away, turns to face it. In a
 * dive state it follows the ball's x during the opening part of the clip. Once the clip is no
 * longer playing, it waits a short time and then returns itself to idle. Start speeds up two catch
 * clips and caches the soccer_ball object.
 */
using UnityEngine;

[System.Serializable]
public class goal_keeper : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static goalkeeper goalkeeperstate = goalkeeper.idle;

	private GameObject football;

	public float times;

	public GameObject mainwall;

	private float wait_time;

	public virtual void Start()
	{
		// At speed 2 these two catches play in half their clip length.
		GetComponent<UnityEngine.Animation>()["gk_long_right_catch"].speed = 2f;
		GetComponent<UnityEngine.Animation>()["gk_low_catch"].speed = 2f;
		football = GameObject.Find("soccer_ball");
	}

	public virtual void Update()
	{
		switch (goalkeeperstate)
		{
			case goalkeeper.idle:
				{
					GetComponent<UnityEngine.Animation>().CrossFade("idle");
					float magnitude = (transform.position - football.gameObject.transform.position).magnitude;
					// Within 7 units the keeper stops turning and keeps its last facing.
					if (!(magnitude <= 7f))
					{
						// The target point uses the keeper's own y, so the keeper only turns about
						// the vertical axis.
						transform.LookAt(new Vector3(football.gameObject.transform.position.x, transform.position.y, football.gameObject.transform.position.z));
					}
					break;
				}
			case goalkeeper.RightUp:
				if (!GetComponent<UnityEngine.Animation>().IsPlaying("rght_up"))
				{
					// The wait counts only time after the clip has stopped, so a state whose clip
					// never starts still returns to idle after just over 0.5 s.
					wait_time += Time.deltaTime;
					if (!(wait_time <= 0.5f))
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0f;
					}
					break;
				}
				// normalizedTime is clip progress, 0 at the start and 1 at the end. Below 0.05 the
				// keeper snaps to the ball's x, and after that the dive carries on from that x.
				times = GetComponent<UnityEngine.Animation>()["rght_up"].normalizedTime;
				if (!(times >= 0.05f))
				{
					transform.position = new Vector3(football.gameObject.transform.position.x, transform.position.y, transform.position.z);
					wait_time = 0f;
				}
				break;
			case goalkeeper.rght_down:
				if (!GetComponent<UnityEngine.Animation>().IsPlaying("rght_down"))
				{
					wait_time += Time.deltaTime;
					if (!(wait_time <= 0.5f))
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0f;
					}
					break;
				}
				times = GetComponent<UnityEngine.Animation>()["rght_down"].normalizedTime;
				if (!(times >= 0.15f))
				{
					transform.position = new Vector3(football.gameObject.transform.position.x, transform.position.y, transform.position.z);
					wait_time = 0f;
				}
				break;
			case goalkeeper.LeftUp:
				if (!GetComponent<UnityEngine.Animation>().IsPlaying("left_up"))
				{
					wait_time += Time.deltaTime;
					if (!(wait_time <= 0.5f))
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0f;
					}
					break;
				}
				times = GetComponent<UnityEngine.Animation>()["left_up"].normalizedTime;
				if (!(times >= 0.05f))
				{
					transform.position = new Vector3(football.gameObject.transform.position.x, transform.position.y, transform.position.z);
					wait_time = 0f;
				}
				break;
			case goalkeeper.lft_down:
				if (!GetComponent<UnityEngine.Animation>().IsPlaying("left_down"))
				{
					wait_time += Time.deltaTime;
					if (!(wait_time <= 0.5f))
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0f;
					}
					break;
				}
				times = GetComponent<UnityEngine.Animation>()["left_down"].normalizedTime;
				if (!(times >= 0.15f))
				{
					transform.position = new Vector3(football.gameObject.transform.position.x, transform.position.y, transform.position.z);
					wait_time = 0f;
				}
				break;
			// The long and low catches never follow the ball; they only wait for the clip to end.
			case goalkeeper.rght_longup:
				if (!GetComponent<UnityEngine.Animation>().IsPlaying("gk_long_right_catch"))
				{
					wait_time += Time.deltaTime;
					if (!(wait_time <= 0.5f))
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0f;
					}
				}
				break;
			case goalkeeper.central_lowcatch:
				if (!GetComponent<UnityEngine.Animation>().IsPlaying("gk_low_catch"))
				{
					wait_time += Time.deltaTime;
					if (!(wait_time <= 0.5f))
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0f;
					}
				}
				break;
			case goalkeeper.central_highcatch:
				if (!GetComponent<UnityEngine.Animation>().IsPlaying("gk_highcatch"))
				{
					wait_time += Time.deltaTime;
					// The high catch goes back to idle after 0.1 s instead of 0.5 s.
					if (!(wait_time <= 0.1f))
					{
						goalkeeperstate = goalkeeper.idle;
						wait_time = 0f;
					}
				}
				break;
		}
	}
}
