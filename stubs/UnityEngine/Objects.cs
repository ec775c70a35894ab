// Stand-in for the Unity engine (UnityEngine.dll): objects, components, transforms, scripts and
// messages by name, as the scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>A null or destroyed object is false.</summary>
		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;

		public static bool operator ==(Object a, Object b) => (bool)a || (bool)b ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o && this == o;
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Clones a GameObject and its components into the scene at the given pose.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned in this stub, and any other Object throws on this
			// cast, unlike Unity, which also accepts a component and clones its object; the
			// source's children are not cloned either, while Unity copies the whole hierarchy.
			var source = (GameObject)original;
			var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
			clone.SetActive(source.active);
			foreach (Component c in source.components.Skip(1))
			{
				clone.Add(c.Copy());
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			// Only a GameObject can be destroyed here, and a component throws on this cast, unlike
			// Unity, which removes just that component from its object.
			Engine.destroying.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		bool self = true;

		public GameObject(string name)
		{
			this.name = name;
			Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;

		public bool active
		{
			get => self;
			set => SetActive(value);
		}

		public bool activeInHierarchy => self && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (value && !self)
			{
				self = true;
				// An Animation plays its own clip again each time its object becomes active.
				foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && o.transform.IsChildOf(transform)))
				{
					o.components.OfType<Animation>().ToList().ForEach(a => a.started = false);
				}
			}
			self = value;
		}

		internal T Add<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component, new() => Add(new T());

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		/// <summary>Finds an active object by name, or by a "parent/child" path.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			return Engine.objects.FirstOrDefault(o =>
			{
				if (!o.activeInHierarchy)
				{
					return false;
				}
				Transform t = o.transform;
				for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
				{
					if (t is null || t.gameObject.name != path[i])
					{
						return false;
					}
				}
				return true;
			});
		}

		/// <summary>Calls the named method, public or not, on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!Call(methodName, value))
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal bool Call(string methodName, object value)
		{
			bool found = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				found |= script.Call(methodName, value);
			}
			return found;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

		internal virtual Component Copy()
		{
			var copy = (Component)MemberwiseClone();
			copy.started = false;
			return copy;
		}
	}

	/// <summary>Position and rotation, each relative to the parent.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform up;

		/// <summary>Setting the parent keeps the world pose, as in Unity.</summary>
		public Transform parent
		{
			get => up;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				up = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get => up is null ? localPosition : up.position + up.rotation * localPosition;
			set => localPosition = up is null ? value : Quaternion.Inverse(up.rotation) * (value - up.position);
		}

		public Quaternion rotation
		{
			get => up is null ? localRotation : up.rotation * localRotation;
			set => localRotation = up is null ? value : Quaternion.Inverse(up.rotation) * value;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value);
		}

		public Vector3 forward => rotation * Vector3.forward;

		public bool IsChildOf(Transform other) => this == other || (!(up is null) && up.IsChildOf(other));

		public void LookAt(Transform target) => LookAt(target.position);

		/// <summary>Turns the forward axis towards the point, keeping the world up.</summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 0f)
			{
				d.Normalize();
				rotation = Quaternion.Euler(MathF.Asin(-d.y) * Mathf.Rad2Deg, MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0f);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Component
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Runs the routine to its first yield now; the engine resumes it each frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			// Nothing is returned here, unlike Unity, whose StartCoroutine gives back a Coroutine.
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal bool Call(string name, object value)
		{
			Type type = GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (method is null)
			{
				return false;
			}
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
			{
				StartCoroutine(routine);
			}
			return true;
		}
	}
}
