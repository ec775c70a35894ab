/*
 * Each frame turns the object toward Main Camera around the vertical axis only, keeping its own
 * height as the target's y.
 */
using UnityEngine;

public class facetocamera : MonoBehaviour
{
    private GameObject pcamera;

    public void Start()
{
    pcamera = GameObject.Find("Main Camera");
}

    public void Update()
{
    transform.LookAt(new Vector3(pcamera.gameObject.transform.position.x, transform.position.y, pcamera.gameObject.transform.position.z));
}

}
