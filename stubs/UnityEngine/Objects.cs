// Stand-in for the Unity 4 engine (UnityEngine): objects, components, the active hierarchy,
// Instantiate, Destroy and SendMessage. Written from the game's calls, not from the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// Clones a GameObject with its children and components, at the scene root.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.Move(position - copy.transform.position);
			copy.transform.rotation = rotation;
			return copy;
		}

		// A GameObject goes with its children, a component alone; both at the end of the frame, or
		// after t seconds of scaled time.
		public static void Destroy(Object obj, float t = 0)
		{
			if (obj != null) Engine.destroys.Add((obj, Time.time + t));
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			// An animation with a clip set plays it when its object comes on.
			if (!was && activeInHierarchy && animation?.clip != null) animation.Play(animation.clip);
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		// The finds see active objects only.
		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

		// Calls the method on every script of the object, passing the value only where it takes one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) b.Call(methodName, value);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in components.Where(c => c != transform))
			{
				Component clone = c.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(copy.transform);
			return copy;
		}

		internal void End()
		{
			if (destroyed) return;
			destroyed = true;
			Engine.scene.Remove(this);
			foreach (Component c in components.ToArray()) c.End();
			foreach (Transform child in transform.children.ToArray()) child.gameObject.End();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;

		internal virtual Component Clone() => (Component)MemberwiseClone();
		internal virtual void End() { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Debug.Log(message);

		internal override Component Clone()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Clone();
			copy.started = false;
			return copy;
		}

		internal override void End()
		{
			if (started) Call("OnDestroy");
		}

		// A script's exception is printed, as the engine's console does, and the caller goes on.
		internal void Call(string method, object value = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform mParent;
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get => mParent;
			set
			{
				mParent?.children.Remove(this);
				mParent = value;
				value?.children.Add(this);
			}
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);
		public void LookAt(Vector3 target) => rotation = Quaternion.LookRotation(target - position);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		// The stand-in's own: moves the object with its children, which keep their places around it.
		public void Move(Vector3 by)
		{
			position = position + by;
			foreach (Transform child in children) child.Move(by);
		}
	}
}
