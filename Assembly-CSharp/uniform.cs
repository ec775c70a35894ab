/*
 * Picks kit 0 to 4 through Range(1,3000)%5 and applies it as the goalkeeper's texture, so textures
 * needs five entries.
 */
using UnityEngine;

[System.Serializable]
public class uniform : UnityEngine.MonoBehaviour
{
	public Texture2D[] textures;

	public GameObject goalkeeper;

	public virtual void Start()
	{
		int kit = UnityEngine.Random.Range(1, 3000) % 5;
		Debug.Log("random no   =   " + kit);
		goalkeeper.GetComponent<Renderer>().material.mainTexture = textures[kit];
	}
}
