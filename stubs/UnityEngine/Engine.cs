// Stand-in for the Unity 4 engine (UnityEngine): the player loop, time, input, screen, saved
// settings, the application, the log, and the social API as a sign-in stand-in that signs in.
// Written from the game's calls, not from the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// The stand-in's own: the host starts a run with its scene builder and runs it frame by frame.
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();
		public static float frameTime = 0.1f;
		public static bool quit;
		internal static List<(Object obj, float due)> destroys = new List<(Object, float)>();
		internal static bool load;
		static Action build;

		// A new run: the engine's state cleared, scene 0 built and its first frame run.
		public static void Start(Action buildScene)
		{
			scene.Clear();
			destroys.Clear();
			PlayerPrefs.prefs.Clear();
			Input.Clear();
			Input.mouseHeld = false;
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Screen.orientation = ScreenOrientation.Portrait;
			Social.localUser = new LocalUser();
			quit = load = false;
			build = buildScene;
			build();
			Frame();
		}

		// One frame: Start once, Update, OnGUI; then time, due destroys, a requested level load.
		public static void Frame()
		{
			foreach (MonoBehaviour b in Live().Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (MonoBehaviour b in Live().Where(b => b.started)) b.Call("Update");
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Live().Where(b => b.started)) b.Call("OnGUI");
			Time.time += Time.deltaTime;
			foreach (var d in destroys.Where(d => d.due <= Time.time).ToList())
			{
				destroys.Remove(d);
				if (d.obj is GameObject g && !g.destroyed)
				{
					g.End();
					g.transform.parent?.children.Remove(g.transform);
				}
				else if (d.obj is Component c && c.gameObject.components.Remove(c)) c.End();
			}
			if (load)
			{
				load = false;
				destroys.Clear();
				foreach (GameObject g in scene.Where(g => g.transform.parent == null).ToList()) g.End();
				build();
			}
			Input.Clear();
		}

		static IEnumerable<MonoBehaviour> Live() =>
			scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList())
				.Where(b => b.enabled && b.gameObject.activeInHierarchy);
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		public static float deltaTime => Engine.frameTime * timeScale;
	}

	// What the host sets for the coming frame; all but the held button and its position clear after it.
	public static class Input
	{
		public static HashSet<string> keys = new HashSet<string>();
		public static bool mouseDown, mouseHeld;
		public static Vector3 mousePosition;
		public static Touch[] touches;
		public static Vector2? click;

		public static bool GetKeyDown(string name) => keys.Contains(name);
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key.ToString().ToLower());
		public static bool GetButtonDown(string name) => name == "Fire1" && mouseDown;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButton(int button) => button == 0 && (mouseDown || mouseHeld);
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];

		internal static void Clear()
		{
			keys.Clear();
			mouseDown = false;
			touches = new Touch[0];
			click = null;
		}
	}

	public struct Touch
	{
		public Vector2 deltaPosition;
	}

	public enum KeyCode { Escape }

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class Screen
	{
		public static int width = 800, height = 600;
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		public static void Quit()
		{
			Debug.Log("quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url) => Debug.Log("open: " + url);

		// Only scene 0 exists; it is built again at the end of the frame.
		public static void LoadLevel(int index) => Engine.load = true;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> prefs = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue) => prefs.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
		public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
		public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
		public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		// The upper bound is excluded.
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public class SerializeField : Attribute { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	// The sign-in service: signing in always succeeds.
	public class LocalUser
	{
		public bool authenticated;

		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("sign-in: signed in");
			authenticated = true;
			callback(true);
		}
	}

	public static class Social
	{
		public static LocalUser localUser = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("achievement: " + achievementID + " " + progress);
			callback(true);
		}

		public static void ShowLeaderboardUI() => Debug.Log("sign-in: leaderboard shown");
		public static void ShowAchievementsUI() => Debug.Log("sign-in: achievements shown");
	}

	public class WWW
	{
		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
	}
}
