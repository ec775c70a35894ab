/*
 * Records the object's starting rotation and position in public fields when the component starts.
 */
using UnityEngine;

public class CameraState : MonoBehaviour
{
    public Vector3 cameraAngles;

    public Vector3 cameraPos;

    public void Start()
{
    cameraAngles = transform.eulerAngles;
    cameraPos = transform.position;
}

    public float speed = 2.5f;

    public void Update()
{
}

}
