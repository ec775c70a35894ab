/*
 * Moves a camera after a target in LateUpdate, which runs after the target has moved that frame.
 * Each frame it rereads its own position and yaw, and eases them toward the target's by a fraction
 * equal to the damping times the frame time. It then places itself distance units back along the
 * eased yaw, replaces x and height with the eased values, and turns to face the target. Start only
 * seeds the eased values, and LateUpdate overwrites them before using them.
 */
using UnityEngine;
using System;

/// <summary>
///  Simple camera script that smoothly follows a target with height damping
/// </summary>
[Serializable]
[UnityEngine.AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The target.
	/// </summary>
	public Transform target;

	/// <summary>
	/// The distance between camera and target.
	/// </summary>
	public float distance;

	/// <summary>
	/// The height.
	/// </summary>
	public float height;

	/// <summary>
	/// The height damping.
	/// </summary>
	public float heightDamping;

	/// <summary>
	/// The rotation damping.
	/// </summary>
	public float rotationDamping;

	/// <summary>
	/// The angle.
	/// </summary>
	public int angle;

	private float currentHeight;

	private float wantedHeight;

	private float currentx;

	private float wantedx;

	private float currentz;

	private float wantedz;

	public int anglex;

	public int anglez;

	private float wantedRotationAngle;

	private float currentRotationAngle;

	private float wantedRotationAnglex;

	private float currentRotationAnglex;

	private float wantedRotationAnglez;

	private float currentRotationAnglez;

	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
		angle = 10;
	}

	/// <summary>
	/// Init this instance.
	/// </summary>
	public virtual void Start()
	{
		currentHeight = transform.position.y;
		// Start reads target without a check, so target must be assigned before the scene starts.
		wantedHeight = target.position.y + height;
		currentx = transform.position.x;
		wantedx = target.position.x;
		currentz = transform.position.z;
		wantedz = target.position.z;
	}

	/// <summary>
	///  Deferred LateUpdate handler.
	/// </summary>
	public virtual void LateUpdate()
	{
		// With no target the camera stays where it was left.
		if (!target)
		{
			return;
		}
		wantedRotationAngle = target.eulerAngles.y;
		currentRotationAngle = transform.eulerAngles.y;
		wantedRotationAnglex = target.eulerAngles.x;
		currentRotationAnglex = transform.eulerAngles.x;
		wantedRotationAnglez = target.eulerAngles.z;
		currentRotationAnglez = transform.eulerAngles.z;
		currentHeight = transform.position.y;
		wantedHeight = target.position.y + height;
		currentx = transform.position.x;
		wantedx = target.position.x;
		currentz = transform.position.z;
		wantedz = target.position.z;
		currentRotationAngle = Mathf.Lerp(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentRotationAnglex = Mathf.Lerp(currentRotationAnglex, wantedRotationAnglex, rotationDamping * Time.deltaTime);
		currentRotationAnglez = Mathf.Lerp(currentRotationAnglez, wantedRotationAnglez, rotationDamping * Time.deltaTime);
		// The fraction is damping times deltaTime: with heightDamping 2 and a 0.02 s frame, the
		// camera covers 4% of the remaining height gap, so it slows as the gap closes.
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		currentx = Mathf.Lerp(currentx, wantedx, heightDamping * Time.deltaTime);
		currentz = Mathf.Lerp(currentz, wantedz, heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler(0f, currentRotationAngle, 0f);
		transform.position = target.position;
		// Only z keeps this yaw-based offset; x and y are overwritten just below with the eased
		// values.
		transform.position -= quaternion * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		position.x = currentx;
		transform.position = position;
		// LookAt runs last, so the camera faces the target from its final position each frame.
		transform.LookAt(target);
	}
}
