/*
 * The first time a football-tagged collider enters this trigger zone, it sends the no code to
 * SoccerPlayer's playanimation.
 */
using UnityEngine;

public class detect_ball_direction : MonoBehaviour
{
    public GameObject football;

    public string area;

    public int no;

    private bool is_playanimation;

    // Use this for initialization
    public void Start()
{
    is_playanimation = false;
}

    // Update is called once per frame
    public void Update()
{
}

    public void OnTriggerEnter(Collider col)
{
    if (col.GetComponent<Collider>().tag == "football" && ! is_playanimation)
    {
        GameObject.Find("SoccerPlayer").SendMessage("playanimation", no);
        // This latch stops later ball entries into the same zone from triggering again; Start
        // clears it.
        is_playanimation = true;
    }
}

}
