// Stand-in for the Unity engine (UnityEngine.dll): the components that the scripts call, each doing
// its work plainly. Nothing is drawn or heard: art and sound are named placeholders with lengths.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		float time;

		/// <summary>The clips that PlayOneShot started and that have not ended yet, with the time left.</summary>
		public readonly List<(AudioClip clip, float left)> oneShots = new List<(AudioClip, float)>();

		public void Play()
		{
			isPlaying = true;
			time = 0f;
		}

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip) => oneShots.Add((clip, clip.length));

		internal void Advance(float dt)
		{
			time += dt;
			if (isPlaying && !loop && time >= clip.length)
			{
				isPlaying = false;
			}
			for (int i = oneShots.Count - 1; i >= 0; i--)
			{
				oneShots[i] = (oneShots[i].clip, oneShots[i].left - dt);
				if (oneShots[i].left <= 0f)
				{
					oneShots.RemoveAt(i);
				}
			}
		}
	}

	public enum WrapMode
	{
		Default = 0,
		Loop = 2,
	}

	public class AnimationClip : Object
	{
		/// <summary>Read-only in Unity, where the curves give it; placeholders are given theirs.</summary>
		public float length;
	}

	public class AnimationState
	{
		public string name;
		public float length;
		public float speed = 1f;
		public float time;
		public bool enabled;
		public WrapMode wrapMode;

		public float normalizedTime => time / length;
	}

	/// <summary>Plays clips by name; time runs for each playing clip with its own speed.</summary>
	public class Animation : Component, IEnumerable
	{
		public AnimationClip clip;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : null;

		public IEnumerator GetEnumerator() => states.Values.GetEnumerator();

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { name = newName, length = clip.length };
		}

		public bool Play(string animation)
		{
			if (this[animation] is null)
			{
				Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			foreach (AnimationState s in states.Values.Where(s => s.name != animation))
			{
				s.enabled = false;
			}
			return Blend(animation, 1f);
		}

		/// <summary>Fades are instant here: the clip plays at full weight and the others stop.</summary>
		public void CrossFade(string animation) => Play(animation);

		/// <summary>Instant too: a weight above 0 plays the clip, along with the others; 0 stops it.</summary>
		public bool Blend(string animation, float targetWeight = 1f)
		{
			AnimationState s = this[animation];
			if (!s.enabled)
			{
				s.time = 0f;
			}
			s.enabled = targetWeight > 0f;
			return true;
		}

		public void Stop(string name)
		{
			this[name].enabled = false;
			this[name].time = 0f;
		}

		public bool IsPlaying(string name) => this[name]?.enabled == true;

		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Values.Where(s => s.enabled))
			{
				s.time += dt * s.speed;
				if (s.wrapMode != WrapMode.Loop && s.time >= s.length)
				{
					Stop(s.name);
				}
			}
		}
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	/// <summary>A picture on the screen: at its transform's x and y as fractions of the screen, moved by pixelInset.</summary>
	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;

		public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);

		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
	}

	public static class GUI
	{
		/// <summary>What this frame's OnGUI calls drew, in order.</summary>
		public static readonly List<(Rect position, Texture image)> drawn = new List<(Rect, Texture)>();

		public static void DrawTexture(Rect position, Texture image) => drawn.Add((position, image));
	}

	/// <summary>A perspective camera: its pose, and a vertical field of view in degrees.</summary>
	public class Camera : Component
	{
		public float fieldOfView = 60f;

		public static Camera main => Engine.Active<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

		float Scale => MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2f) / (Screen.height / 2f);

		public Ray ScreenPointToRay(Vector3 position)
		{
			var local = new Vector3((position.x - Screen.width / 2f) * Scale, (position.y - Screen.height / 2f) * Scale, 1f);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(Screen.width / 2f + l.x / l.z / Scale, Screen.height / 2f + l.y / l.z / Scale, l.z);
		}
	}

	public enum ForceMode
	{
		Impulse = 1,
	}

	/// <summary>Moves its object by its velocity each frame; there is no gravity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public float drag;
		public float angularDrag = 0.05f;

		public void Sleep() => velocity = Vector3.zero;

		/// <summary>An impulse along the object's own axes, on a mass of 1.</summary>
		public void AddRelativeForce(Vector3 force, ForceMode mode)
		{
			velocity += transform.rotation * force;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	/// <summary>An axis-aligned box around the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);

		internal Vector3 Min => transform.position - size / 2f;
		internal Vector3 Max => transform.position + size / 2f;

		internal bool Overlaps(BoxCollider o) =>
			Min.x < o.Max.x && o.Min.x < Max.x && Min.y < o.Max.y && o.Min.y < Max.y && Min.z < o.Max.z && o.Min.z < Max.z;

		/// <summary>The distance along the ray to the box's surface, or infinity if the ray misses it.</summary>
		internal float Cast(Ray ray)
		{
			float near = 0f, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { Min.x, Min.y, Min.z }, hi = { Max.x, Max.y, Max.z };
			for (int i = 0; i < 3; i++)
			{
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>Finds the nearest collider along the ray that is not a trigger.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			var ray = new Ray(origin, direction);
			hitInfo = default;
			float nearest = float.PositiveInfinity;
			foreach (BoxCollider box in Engine.Active<BoxCollider>().Where(b => !b.isTrigger))
			{
				float t = box.Cast(ray);
				if (t < nearest)
				{
					nearest = t;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * t, collider = box };
				}
			}
			return hitInfo.collider;
		}
	}
}
