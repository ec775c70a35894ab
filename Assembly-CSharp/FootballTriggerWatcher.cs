/*
 * Checks whether each collider entering the trigger is tagged football.
 */
using UnityEngine;

public class FootballTriggerWatcher : MonoBehaviour
{
    public void Start()
{
}

    public void OnTriggerEnter(Collider col)
{
    if (col.gameObject.tag == "football")
    {
    }
}

}
