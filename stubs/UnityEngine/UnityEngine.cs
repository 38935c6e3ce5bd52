// A plain stand-in for the Unity engine: only what the game's scripts, the example and the tests call. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { E, Space, Tab, Escape }
	public enum Space { World, Self }

	// The host's part: frames, held keys, the axis and contacts.
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static float axis;
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static int frame;
		internal static string level;

		public static void Reset ()
		{
			objects.Clear (); coroutines.Clear (); keys.Clear (); Input.Frame ();
			axis = 0; Time.timeScale = 1; level = Application.loadedLevelName = null;
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds * 10); i > 0; i--)
				Frame (0.1f);
		}

		public static void Frame (float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Input.Frame ();
			foreach (GameObject o in objects.ToArray ())
				foreach (Component c in o.components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || !Alive (o)) continue;
					if (!b.started) {
						b.started = true;
						IEnumerator e = Call (b, "Start") as IEnumerator;
						if (e != null) b.StartCoroutine (e);
					}
					Call (b, "Update");
				}
			foreach (Coroutine c in coroutines.ToArray ())
				if (!Alive (c.owner.gameObject)) coroutines.Remove (c);
				else if (c.frame != frame) c.Step ();
			if (level != null) {
				objects.RemoveAll (o => !o.kept);
				Application.loadedLevelName = level;
				level = null;
			}
		}

		public static void Touch (GameObject o, GameObject other, bool enter)
		{
			string s = enter ? "Enter2D" : "Exit2D";
			o.SendMessage ("OnTrigger" + s, other.GetComponent<Collider2D> () ?? other.AddComponent<Collider2D> ());
			o.SendMessage ("OnCollision" + s, new Collision2D { gameObject = other });
		}

		static bool Alive (GameObject o) { return o.activeSelf && objects.Contains (o); }

		internal static object Call (object target, string name, object value = null)
		{
			MethodInfo m = target.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke (target, m.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
	}

	public static class Input
	{
		static HashSet<KeyCode> now = new HashSet<KeyCode> (), before = now;

		internal static void Frame () { before = now; now = new HashSet<KeyCode> (Engine.keys); }
		public static bool GetKeyDown (KeyCode k) { return now.Contains (k) && !before.Contains (k); }
		public static bool GetKeyUp (KeyCode k) { return before.Contains (k) && !now.Contains (k); }
		/// <summary>
		/// The axis comes back exactly as set, unlike Unity, which smooths keyboard input on
		/// Horizontal over a few frames.
		/// </summary>
		public static float GetAxis (string name) { return name == "Horizontal" ? Engine.axis : 0; }
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static void LoadLevel (string name) { Engine.level = name; }
	}

	public static class GUI
	{
		public static bool enabled = true;
	}

	public class GameObject
	{
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		internal bool kept;
		public readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public void SetActive (bool value) { activeSelf = value; }
		public static GameObject Find (string name) { return Engine.objects.Find (o => o.activeSelf && o.name == name); }
		/// <summary>
		/// Any tag string is accepted here, while Unity throws for a tag not defined in the
		/// project.
		/// </summary>
		public static GameObject FindWithTag (string tag) { return Engine.objects.Find (o => o.activeSelf && o.tag == tag); }
		public T GetComponent<T> () where T : Component { return components.Find (c => c is T) as T; }
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type)
		{
			return Add ((Component)Activator.CreateInstance (type));
		}

		internal Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			Engine.Call (c, "Awake");
			return c;
		}

		public void SendMessage (string name, object value)
		{
			foreach (Component c in components.ToArray ())
				Engine.Call (c, name, value);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

		/// <summary>
		/// The object leaves the scene at once, unlike Unity, which destroys it only after the
		/// current frame's updates.
		/// </summary>
		public static void Destroy (GameObject o) { Engine.objects.Remove (o); }
		public static void DontDestroyOnLoad (GameObject o) { o.kept = true; }

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
				if (!(c is Transform)) {
					Component k = (Component)c.MemberwiseClone ();
					if (k is MonoBehaviour) ((MonoBehaviour)k).started = false;
					copy.Add (k);
				}
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, body = routine };
			Engine.coroutines.Add (c);
			c.Step ();
			return c;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator body;
		internal int frame;
		internal bool done;
		object wait;
		float left;

		internal void Step ()
		{
			frame = Engine.frame;
			if (wait is Coroutine && !((Coroutine)wait).done) return;
			if (left > 0 && (left -= Time.deltaTime) > 0) return;
			if (body.MoveNext ()) {
				wait = body.Current;
				left = wait is WaitForSeconds ? ((WaitForSeconds)wait).seconds : 0;
			} else {
				done = true;
				Engine.coroutines.Remove (this);
			}
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 localPosition { get; set; }
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation;
		public Transform parent;
		/// <summary>
		/// This is always (1, 0, 0) in this stub, while Unity turns it by the object's rotation.
		/// </summary>
		public Vector3 right { get { return new Vector3 (1, 0, 0); } }

		public Vector3 position {
			// Only the parent's position is added; Unity also applies the parent's rotation and
			// scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// The space argument and rotation are ignored and the vector is always added to
		/// localPosition, unlike Unity, which turns it by the rotation for Space.Self.
		/// </summary>
		public void Translate (Vector3 v, Space space = Space.Self) { localPosition = localPosition + v; }
		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z)); }
	}

	public class Animator : Component
	{
		public readonly Dictionary<string, bool> flags = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { flags[name] = value; }
		public bool GetBool (string name) { bool v; return flags.TryGetValue (name, out v) && v; }
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
		public Material material = new Material ();
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();
		public void SetTextureOffset (string name, Vector2 offset) { offsets[name] = offset; }
		public Vector2 GetTextureOffset (string name) { Vector2 v; offsets.TryGetValue (name, out v); return v; }
	}

	public class ParticleSystem : Component { }
	public class Collider2D : Component { }

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct Quaternion { }

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public override string ToString () { return string.Format ("({0:F2}, {1:F2})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float k) { return new Vector3 (a.x * k, a.y * k, a.z * k); }
		public static Vector3 operator * (float k, Vector3 a) { return a * k; }
		public override string ToString () { return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z); }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		// Closes 98% of the gap in smoothTime, never passing the target.
		public static Vector3 SmoothDamp (Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime)
		{
			// velocity is neither read nor written here, unlike Unity's SmoothDamp, which uses and
			// updates it.
			return Lerp (current, target, 1 - (float)Math.Exp (-4 * Time.deltaTime / smoothTime));
		}
	}
}
