using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Boo.Lang;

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

	/// <summary>
	/// These are stored as object, so each read unboxes through UnboxSingle and they must always
	/// hold floats.
	/// </summary>
	private object currentHeight;

	private object wantedHeight;

	private object currentx;

	private object wantedx;

	private object currentz;

	private object wantedz;

	public int anglex;

	public int anglez;

	private object wantedRotationAngle;

	private object currentRotationAngle;

	private object wantedRotationAnglex;

	private object currentRotationAnglex;

	private object wantedRotationAnglez;

	private object currentRotationAnglez;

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
		// This needs target to be set, because unlike LateUpdate there is no null check here.
		currentHeight = transform.position.y;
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
		// A null or destroyed target converts to false, and the frame is skipped.
		if (!(bool)target)
		{
			return;
		}
		wantedRotationAngle = target.eulerAngles.y;
		currentRotationAngle = transform.eulerAngles.y;
		wantedRotationAnglex = target.eulerAngles.x;
		currentRotationAnglex = transform.eulerAngles.x;
		wantedRotationAnglez = target.eulerAngles.z;
		currentRotationAnglez = transform.eulerAngles.z;
		// The current values are re-read from the transform each frame, so each Lerp closes a
		// fraction of the gap. With damping 3 at 0.02 s per frame, that is 6% per frame.
		currentHeight = transform.position.y;
		wantedHeight = target.position.y + height;
		currentx = transform.position.x;
		wantedx = target.position.x;
		currentz = transform.position.z;
		wantedz = target.position.z;
		currentRotationAngle = Mathf.Lerp(RuntimeServices.UnboxSingle(currentRotationAngle), RuntimeServices.UnboxSingle(wantedRotationAngle), rotationDamping * Time.deltaTime);
		currentRotationAnglex = Mathf.Lerp(RuntimeServices.UnboxSingle(currentRotationAnglex), RuntimeServices.UnboxSingle(wantedRotationAnglex), rotationDamping * Time.deltaTime);
		currentRotationAnglez = Mathf.Lerp(RuntimeServices.UnboxSingle(currentRotationAnglez), RuntimeServices.UnboxSingle(wantedRotationAnglez), rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(RuntimeServices.UnboxSingle(currentHeight), RuntimeServices.UnboxSingle(wantedHeight), heightDamping * Time.deltaTime);
		// x and z use heightDamping, not rotationDamping.
		currentx = Mathf.Lerp(RuntimeServices.UnboxSingle(currentx), RuntimeServices.UnboxSingle(wantedx), heightDamping * Time.deltaTime);
		currentz = Mathf.Lerp(RuntimeServices.UnboxSingle(currentz), RuntimeServices.UnboxSingle(wantedz), heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler(0f, RuntimeServices.UnboxSingle(currentRotationAngle), 0f);
		transform.position = target.position;
		// The camera is placed distance behind the target along the smoothed yaw. At yaw 0 and the
		// default distance, that is 10 units back on z.
		transform.position -= quaternion * Vector3.forward * distance;
		object obj = currentHeight;
		Vector3 position = transform.position;
		float y;
		// y and x are then replaced by their smoothed values, while z keeps the offset position.
		position.y = (y = RuntimeServices.UnboxSingle(obj));
		Vector3 position2;
		transform.position = (position2 = position);
		object obj2 = currentx;
		Vector3 position3 = transform.position;
		float x;
		position3.x = (x = RuntimeServices.UnboxSingle(obj2));
		Vector3 position4;
		transform.position = (position4 = position3);
		// LookAt runs last, so the camera aims from its final position.
		transform.LookAt(target);
	}
}
