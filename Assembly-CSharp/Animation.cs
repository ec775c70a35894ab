/*
 * Each frame with vertical input at zero or below, blends the idle clip toward full weight and the
 * run clip toward zero weight.
 */
using UnityEngine;

public class Animation : MonoBehaviour
{
    public void Start()
{
}

    public void Update()
{
    if (! (Input.GetAxis("Vertical") <= 0))
    {
        return;
    }
    
    this.GetComponent<UnityEngine.Animation>().Blend("idle");
    this.GetComponent<UnityEngine.Animation>().Blend("run", 0);
}

    public void playanimation(int no)
{
    if (no == 0)
    {
    }
}

}
