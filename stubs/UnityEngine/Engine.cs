// Stand-in for the Unity engine's player loop. Not a Unity type: the host's own few calls, to build
// levels, feed input and run frames, plus the frame itself, which calls the scripts as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The length of one frame in game time, before Time.timeScale.</summary>
		public const float step = 0.02f;

		/// <summary>The objects of the loaded level.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>The levels by index, each with its name and the code that builds its scene.</summary>
		public static readonly List<(string name, Action build)> levels = new List<(string, Action)>();

		internal static readonly List<GameObject> destroying = new List<GameObject>();
		internal static int? pendingLevel;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static double clock;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		internal static void Resume(Routine routine)
		{
			if (routine.body.MoveNext())
			{
				routine.resumeAt = clock + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
				routines.Add(routine);
			}
		}

		internal static List<T> Active<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

		public static void MouseAt(Vector3 position) => Input.mousePosition = position;

		/// <summary>Presses (true) or releases (false) the mouse button for the next frame.</summary>
		public static void MouseButton(bool press)
		{
			Input.down |= press;
			Input.up |= !press;
		}

		public static void Touch(Vector2 position, TouchPhase phase) => Input.touchList.Add(new Touch { position = position, phase = phase });

		public static void KeyUp(KeyCode key) => Input.keysUp.Add(key);

		public static void Axis(string axisName, float value) => Input.axes[axisName] = value;

		/// <summary>Sends an engine message, such as OnMouseUp, to the scripts of the object that have it.</summary>
		public static void Send(GameObject target, string message) => target.Call(message, null);

		/// <summary>Runs frames for that much time at a time scale of 1.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0; i--)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			clock += Time.deltaTime;
			GUI.drawn.Clear();
			// Start, once for each script before its first Update; an Animation plays its own clip
			// each time its object becomes active.
			for (List<Component> fresh; (fresh = Active<Component>().Where(c => !c.started).ToList()).Count > 0;)
			{
				foreach (Component c in fresh.Where(c => c.gameObject.activeInHierarchy))
				{
					c.started = true;
					if (c is MonoBehaviour script)
					{
						script.Call("Start", null);
					}
					else if (c is Animation animation && animation.clip)
					{
						animation.Play(animation.clip.name);
					}
				}
			}
			Each("Update");
			foreach (Routine routine in routines.ToList())
			{
				bool alive = routine.owner.gameObject.activeInHierarchy;
				if (!alive || clock >= routine.resumeAt - 1E-06)
				{
					routines.Remove(routine);
					if (alive)
					{
						Resume(routine);
					}
				}
			}
			Physics();
			foreach (Animation animation in Active<Animation>())
			{
				animation.Advance(Time.deltaTime);
			}
			foreach (AudioSource source in Active<AudioSource>())
			{
				source.Advance(Time.deltaTime);
			}
			Each("LateUpdate");
			Each("OnGUI");
			foreach (GameObject gone in destroying)
			{
				objects.Where(o => o.transform.IsChildOf(gone.transform)).ToList().ForEach(o => o.destroyed = true);
			}
			destroying.Clear();
			objects.RemoveAll(o => o.destroyed);
			Input.Clear();
			if (pendingLevel is int level)
			{
				Load(level);
			}
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => s.started))
			{
				if (script.gameObject.activeInHierarchy)
				{
					script.Call(message, null);
				}
			}
		}

		/// <summary>Moves each body by its velocity, then tells both objects of each box that starts to overlap it.</summary>
		static void Physics()
		{
			foreach (Rigidbody body in Active<Rigidbody>().Where(b => !b.isKinematic))
			{
				body.transform.position += body.velocity * Time.deltaTime;
			}
			List<BoxCollider> boxes = Active<BoxCollider>();
			foreach (BoxCollider a in boxes.Where(b => b.GetComponent<Rigidbody>() != null))
			{
				foreach (BoxCollider b in boxes.Where(b => b.gameObject != a.gameObject))
				{
					if (!a.Overlaps(b))
					{
						touching.Remove((a, b));
						continue;
					}
					if (!touching.Add((a, b)))
					{
						continue;
					}
					if (a.isTrigger || b.isTrigger)
					{
						a.gameObject.Call("OnTriggerEnter", b);
						b.gameObject.Call("OnTriggerEnter", a);
					}
					else
					{
						a.gameObject.Call("OnCollisionEnter", new Collision { gameObject = b.gameObject });
						b.gameObject.Call("OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			}
		}

		/// <summary>Every object goes, and the level's scene is built in their place.</summary>
		public static void Load(int level)
		{
			pendingLevel = null;
			objects.ForEach(o => o.destroyed = true);
			objects.Clear();
			routines.Clear();
			touching.Clear();
			destroying.Clear();
			Debug.Log("Loaded level " + level + " (" + levels[level].name + ")");
			levels[level].build();
		}
	}
}
