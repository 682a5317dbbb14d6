// Stand-in for the Unity engine, written from the calls in src/: the frame loop, time, input,
// GUI, saved settings and scene loads.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// Host-side (Unity has no such class): the host runs the frames.
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static double time, realtime;

		// One frame; true when a scene was loaded at its end.
		public static bool Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			realtime += seconds;
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
				Send(b, "Update");
			}
			foreach (Coroutine r in coroutines.ToArray())
				if (coroutines.Contains(r) && time >= r.resumeAt)
					Step(r);
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Behaviours())
				Send(b, "OnGUI");
			GUI.click = null;
			foreach (GameObject g in doomed)
			{
				g.gone = true;
				objects.Remove(g);
			}
			doomed.Clear();
			coroutines.RemoveAll(r => r.owner.gameObject.gone);
			object level = Application.pending;
			if (level == null)
				return false;
			Clear();
			Application.loadedLevel = level is int index ? index : -1;
			Application.loadedLevelName = level.ToString();
			return true;
		}

		// Host-side: every object is gone and no load is pending, as after a load.
		public static void Clear ()
		{
			foreach (GameObject g in objects)
				g.gone = true;
			objects.Clear();
			doomed.Clear();
			coroutines.Clear();
			Application.pending = null;
		}

		// The behaviours of active objects in the order the objects were made; each is skipped
		// once its object is no longer active.
		static IEnumerable<MonoBehaviour> Behaviours ()
		{
			foreach (GameObject g in objects.ToArray())
				foreach (Component c in g.components.ToArray())
					if (g.live && c is MonoBehaviour b)
						yield return b;
		}

		// Calls the behaviour's own method of that name, if it has one.
		internal static void Send (Component c, string method, params object[] args)
		{
			MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
			if (m != null)
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : args, null);
		}

		// Runs the coroutine to its next yield; it stays while it waits on an active object.
		internal static void Step (Coroutine r)
		{
			coroutines.Remove(r);
			if (!r.body.MoveNext() || !r.owner.gameObject.live)
				return;
			r.resumeAt = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			coroutines.Add(r);
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float realtimeSinceStartup { get { return (float)Engine.realtime; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum KeyCode { W, A, S, D, P, Q, Space }

	public static class Input
	{
		// Host-side: the keys held in this frame, and the mouse.
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Vector3 mousePosition;

		public static bool GetKey (KeyCode key) { return keys.Contains(key); }

		// The stand-in sets up no virtual buttons.
		public static bool GetButtonDown (string buttonName) { return false; }
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	// One orthographic camera over the origin; half the screen's height spans 5 world units.
	public class Camera
	{
		public static readonly Camera main = new Camera();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			float unit = 10f / Screen.height;
			return new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, position.z);
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		// Host-side: the text of the button clicked in this frame, and the texts drawn in the last.
		public static string click;
		public static readonly List<string> drawn = new List<string>();

		public static void Box (Rect position, string text) { drawn.Add(text); }

		public static bool Button (Rect position, string text)
		{
			drawn.Add(text);
			return text == click;
		}
	}

	public class GUISkin : Object { }

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key) { return ints.GetValueOrDefault(key); }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Application
	{
		// Scenes have no files, so a scene loaded by its index is named by it, and one loaded
		// by its name has the index -1.
		public static int loadedLevel;
		public static string loadedLevelName;
		// Host-side: Quit was asked for.
		public static bool quitRequested;
		internal static object pending;

		public static void LoadLevel (int index) { pending = index; }
		public static void LoadLevel (string name) { pending = name; }
		public static void Quit () { quitRequested = true; }
	}

	public static class Debug
	{
		public static void Log (object message) { System.Console.WriteLine(message); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		static int current;

		public static int seed { get { return current; } set { current = value; generator = new System.Random(value); } }

		// The top is left out.
		public static int Range (int min, int max) { return generator.Next(min, max); }
		public static float Range (float min, float max) { return min + (max - min) * generator.NextSingle(); }
	}
}
