// Stand-in for the Unity engine, written from the calls in src/: objects, their components and
// the messages the engine sends them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		// Takes effect at the end of the frame.
		public static void Destroy (Object obj)
		{
			// Destroying a component is ignored in this stub; Unity removes that component.
			if (obj is GameObject g)
				Engine.doomed.Add(g);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Anything but a GameObject throws a cast error here, whereas Unity copies any Object.
			return ((GameObject)original).Copy(position, rotation);
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal bool active = true, gone;
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		internal bool live { get { return active && !gone; } }

		// Deactivating stops the coroutines of its behaviours.
		public void SetActive (bool value)
		{
			active = value;
			if (!value)
				Engine.coroutines.RemoveAll(r => r.owner.gameObject == this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T();
			c.go = this;
			components.Add(c);
			if (live)
				Engine.Send(c, "Awake");
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		public void SendMessage (string methodName, object value)
		{
			if (live)
				foreach (Component c in components.ToArray())
					Engine.Send(c, methodName, value);
		}

		public static GameObject Find (string name) { return Engine.objects.Find(g => g.live && g.name == name); }
		public static GameObject FindWithTag (string tag) { return Engine.objects.Find(g => g.live && g.tag == tag); }
		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag(tag); }

		// An active copy; fields that pointed at this object or its components point at the copy's.
		internal GameObject Copy (Vector3 position, Quaternion rotation)
		{
			// Unity gives a clone the original's active state, so an inactive prefab yields an
			// inactive clone; here every copy is active.
			GameObject copy = new GameObject(name + "(Clone)") { tag = tag };
			copy.components.Clear();
			foreach (Component c in components)
			{
				Component k = c.Clone();
				k.go = copy;
				copy.components.Add(k);
			}
			foreach (Component k in copy.components)
			{
				if (k is MonoBehaviour b)
					b.started = false;
				for (System.Type t = k.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(k);
						if (v == this)
							f.SetValue(k, copy);
						else if (v is Component c && c.go == this)
							f.SetValue(k, copy.components[components.IndexOf(c)]);
					}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component k in copy.components.ToArray())
				Engine.Send(k, "Awake");
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public T GetComponent<T> () where T : Component { return go.GetComponent<T>(); }

		internal Component Clone () { return (Component)MemberwiseClone(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		// Runs the routine at once up to its first yield.
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine r = new Coroutine { owner = this, body = routine };
			Engine.Step(r);
			return r;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal double resumeAt;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Animation : Component
	{
		string playing;

		public void Play (string animation) { playing = animation; }

		/// <summary>
		/// Unity's IsPlaying turns false when the clip ends; here it stays true until another Play.
		/// </summary>
		public bool IsPlaying (string name) { return playing == name; }
	}

	public class GUITexture : Component
	{
		public Texture2D texture;
	}

	public class Texture2D : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		// There is no sound device: the clip is not played.
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { }
	}
}
