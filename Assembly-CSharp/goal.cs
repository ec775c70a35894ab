/*
 * Deactivates its own object as soon as its Goal animation is no longer playing.
 */
using UnityEngine;
public class goal : MonoBehaviour
{
	public virtual void Update()
	{
		if (!base.GetComponent<UnityEngine.Animation>().IsPlaying("Goal"))
		{
			base.gameObject.active = false;
		}
	}
}
