// Stand-in for the Unity 4 engine (UnityEngine): camera, physics, animation, sound, GUI text, the
// immediate-mode GUI and the navigation agent. Sound and art are names only; a sound prints a line.
// Written from the game's calls, not from the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

		public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);

		public Ray ViewportPointToRay(Vector3 p)
		{
			float h = (float)Math.Tan(fieldOfView * Math.PI / 360);
			Vector3 view = new Vector3((2 * p.x - 1) * h * Screen.width / Screen.height, (2 * p.y - 1) * h, 1);
			return new Ray(transform.position, transform.rotation * view);
		}
	}

	// A sphere of the given radius about its object.
	public class Collider : Component
	{
		public float radius = 1;
	}

	public static class Physics
	{
		// The nearest active collider that the ray enters.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float nearest = float.MaxValue;
			foreach (GameObject g in Engine.scene.Where(g => g.activeInHierarchy))
			{
				Collider c = g.GetComponent<Collider>();
				if (c == null) continue;
				Vector3 to = g.transform.position - ray.origin;
				float along = Vector3.Dot(to, ray.direction), miss = (to - ray.direction * along).magnitude;
				if (miss > c.radius) continue;
				float t = along - (float)Math.Sqrt(c.radius * c.radius - miss * miss);
				if (t > 0 && t < nearest)
				{
					nearest = t;
					hit = new RaycastHit { transform = g.transform };
				}
			}
			return hit.transform != null;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 force;

		public void AddForce(Vector3 f) => force = force + f;
	}

	// Made by the host when it reports a hit.
	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
		public Transform transform => gameObject.transform;

		public Collision(GameObject other, Vector3 point)
		{
			gameObject = other;
			contacts = new[] { new ContactPoint { point = point } };
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	// Every clip lasts clipLength seconds of scaled time; queued clips follow one another.
	public class Animation : Behaviour
	{
		public static float clipLength = 1;
		public string clip;
		List<string> clips = new List<string>();
		float end;

		void Advance()
		{
			while (clips.Count > 0 && Time.time >= end)
			{
				clips.RemoveAt(0);
				end += clipLength;
			}
		}

		public bool isPlaying => IsPlaying(null);

		public bool IsPlaying(string name)
		{
			Advance();
			return clips.Count > 0 && (name == null || clips[0] == name);
		}

		public void Play(string name)
		{
			clips = new List<string> { name };
			end = Time.time + clipLength;
		}

		public void PlayQueued(string name)
		{
			if (isPlaying) clips.Add(name);
			else Play(name);
		}

		public void Stop(string name)
		{
			if (IsPlaying(name)) clips.Clear();
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void PlayOneShot(AudioClip clip) => Debug.Log("audio: " + clip?.name + " at volume " + volume * AudioListener.volume);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Texture2D : Object { }

	// Immediate mode: a button is pressed when the host's click point for the frame lies in it.
	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public static List<string> drawn = new List<string>();
		static Vector2 origin;

		static Rect Draw(string what, string text, Rect r)
		{
			r = new Rect(r.x + origin.x, r.y + origin.y, r.width, r.height);
			drawn.Add(what + " " + text + " at " + r);
			return r;
		}

		public static Rect Window(int id, Rect rect, WindowFunction func, string text)
		{
			origin = new Vector2(Draw("window", text, rect).x, rect.y);
			func(id);
			origin = default;
			return rect;
		}

		public static void Label(Rect rect, string text) => Draw("label", text, rect);

		public static bool Button(Rect rect, Texture2D image)
		{
			Rect r = Draw("button", image?.name, rect);
			return Input.click is Vector2 p && r.Contains(p);
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f, acceleration = 8, angularSpeed = 120;
		public bool isStopped;

		public void Stop(bool stopUpdates) => isStopped = true;
	}
}
