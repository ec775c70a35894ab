/*
 * Starts a looping idle clip, and playanimation turns the object to a fixed yaw and cross-fades to
 * run. detect_ball_direction calls playanimation by message on SoccerPlayer.
 */
using UnityEngine;

public class animationclips : MonoBehaviour
{
    private AnimationState leanLeft;

    private bool condition = true;

    private int layerno;

    // Use this for initialization
    public void Start()
{
    this.GetComponent<UnityEngine.Animation>().CrossFade ("idle");
    
    // Loop keeps idle repeating instead of stopping after one pass.
    this.GetComponent<UnityEngine.Animation>()["idle"].wrapMode = WrapMode.Loop;
}

    // Update is called once per frame
    public void Update()
{
}

    public void playanimation(int no)
{
    // The yaw for each code is: 1 faces 90, 2 faces 270, and 3 and 4 both face 180 degrees. Any
    // other code leaves the rotation and the clip unchanged.
    if (no == 1)
    {
        transform.eulerAngles = new Vector3(0, 90, 0) ;
        this.GetComponent<UnityEngine.Animation>().CrossFade ("run");
    }
	else if (no == 2)
    {
        transform.eulerAngles = new Vector3(0, 270, 0) ;
        this.GetComponent<UnityEngine.Animation>().CrossFade ("run");
    }
	else if (no == 3)
    {
        transform.eulerAngles = new Vector3(0, 180, 0) ;
        this.GetComponent<UnityEngine.Animation>().CrossFade ("run");
    }
	else if (no == 4)
    {
        transform.eulerAngles = new Vector3(0, 180, 0) ;
        this.GetComponent<UnityEngine.Animation>().CrossFade ("run");
    }
}

}
