/*
 * Holds two static flags shared by all instances, along with private float and bool fields, and
 * each frame walks the active touches and checks for the Began and Ended phases.
 */
using UnityEngine;

public class find_curve_on_device : MonoBehaviour
{
    /// <summary>
    /// Static, so other scripts can read or set it without a reference to this component.
    /// </summary>
    public static bool is_move_in_curve;

    private float xMx;

    private float xdowm;

    private float xup;

    private float x;

    private float temp;

    private float temp2;

    private bool is_get_maximum;

    private bool is_get_right_Maximum;

    private bool is_get_left_Maximum;

    private bool is_move_right;

    public static bool is_play_on_device;

    public void Update()
{
    if (Input.touchCount > 0)
    {
        foreach (Touch t in Input.touches)
        {
            if (t.phase == TouchPhase.Began)
            {
            }
            
            if (t.phase == TouchPhase.Ended)
            {
            }
        }
    }
}

}
