// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.EventSystems,
// UnityEngine.SceneManagement): objects, components and their messages, coroutines, time and the
// few engine services the game's scripts call. No rendering, physics or input devices.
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

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return !a || !b ? !a && !b : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object other && this == other; }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		/// <summary>Destroys a game object (the scripts destroy no single component) at the end of the
		/// frame, as the engine does.</summary>
		public static void Destroy (Object o) { Engine.pendingDestroy.Add ((GameObject)o); }
		/// <summary>
		/// Casts to GameObject, so passing a component throws here, unlike Unity, which accepts a
		/// component and keeps its object.
		/// </summary>
		public static void DontDestroyOnLoad (Object o) { ((GameObject)o).kept = true; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add (c);
			if (c is MonoBehaviour m && activeInHierarchy)
				m.Activate (true);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T GetComponentInChildren<T> ()
		{
			if (!activeInHierarchy)
				return default;
			T own = GetComponent<T> ();
			return own != null ? own : transform.children.Select (t => t.gameObject.GetComponentInChildren<T> ()).FirstOrDefault (c => c != null);
		}

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
				Propagate (!was);
		}

		void Propagate (bool active)
		{
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ().ToArray ())
				m.Activate (active);
			foreach (Transform child in transform.children.ToArray ())
				if (child.gameObject.activeSelf)
					child.gameObject.Propagate (active);
		}

		/// <summary>Calls the named method on every script of this object, private ones too.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			// A message that no script here handles is dropped silently, unlike Unity's default
			// SendMessage, which logs an error when there is no receiver.
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ().ToArray ())
				m.Send (methodName, value);
		}

		internal void DestroyNow ()
		{
			if (destroyed)
				return;
			SetActive (false);
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.DestroyNow ();
			transform.parent = null;
			destroyed = true;
			components.ForEach (c => c.destroyed = true);
			Engine.objects.Remove (this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T GetComponentInChildren<T> () { return gameObject.GetComponentInChildren<T> (); }
		public override string ToString () { return gameObject.name + " (" + GetType ().Name + ")"; }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform _parent;
		/// <summary>
		/// Plain fields here: moving or rotating a parent leaves its children where they are,
		/// unlike Unity, where children follow their parent.
		/// </summary>
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent {
			get { return _parent; }
			set {
				_parent?.children.Remove (this);
				_parent = value;
				value?.children.Add (this);
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled {
			get { return _enabled; }
			set {
				if (_enabled == value)
					return;
				_enabled = value;
				if (this is MonoBehaviour m && m.awoken && gameObject.activeInHierarchy)
					m.Send (value ? "OnEnable" : "OnDisable");
			}
		}
		internal bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Awake once, then OnEnable, when the object becomes active; OnDisable when it stops
		/// being active, which also ends its coroutines.</summary>
		internal void Activate (bool active)
		{
			if (active && !awoken) {
				awoken = true;
				Engine.behaviours.Add (this);
				Send ("Awake");
			}
			if (!active)
				StopAllCoroutines ();
			if (enabled)
				Send (active ? "OnEnable" : "OnDisable");
		}

		internal void Send (string method, object value = null)
		{
			MethodInfo info = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			info?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, info.GetParameters ().Length == 0 ? null : new [] { value }, null);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			// Returns nothing here, whereas Unity's StartCoroutine returns a Coroutine handle.
			if (!gameObject.activeInHierarchy) {
				Debug.Log ("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
				return;
			}
			Engine.Step (new Engine.Routine { owner = this, body = routine });
		}

		public void StopAllCoroutines () { Engine.routines.RemoveAll (r => r.owner == this); }

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Routine { owner = this, method = methodName, wakeAt = Engine.clock + time });
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>The engine's part: runs frames of a fixed length, in scaled time.</summary>
	public static class Engine
	{
		/// <summary>
		/// Every frame lasts 1/64 s before scaling, unlike Unity, whose frame time varies.
		/// </summary>
		public const float FrameLength = 1f / 64;
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public string method; public float wakeAt; }
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<Routine> invokes = new List<Routine> ();
		internal static readonly List<GameObject> pendingDestroy = new List<GameObject> ();
		internal static float clock;

		public static void Run (float seconds)
		{
			int frames = Math.Max (1, (int)Math.Ceiling (seconds / FrameLength));
			for (int frame = 0; frame < frames; frame++) {
				Time.deltaTime = FrameLength * Time.timeScale;
				clock += Time.deltaTime;
				Time.timeSinceLevelLoad += Time.deltaTime;
				foreach (MonoBehaviour m in behaviours.ToArray ())
					if (!m.started && m.isActiveAndEnabled) {
						m.started = true;
						m.Send ("Start");
					}
				foreach (MonoBehaviour m in behaviours.ToArray ())
					if (m.started && m.isActiveAndEnabled)
						m.Send ("Update");
				foreach (Routine r in invokes.ToArray ())
					if (r.owner.destroyed || clock >= r.wakeAt) {
						invokes.Remove (r);
						if (!r.owner.destroyed)
							r.owner.Send (r.method);
					}
				foreach (Routine r in routines.ToArray ())
					if (clock >= r.wakeAt && routines.Remove (r))
						Step (r);
				foreach (GameObject o in pendingDestroy.ToArray ())
					o.DestroyNow ();
				pendingDestroy.Clear ();
				behaviours.RemoveAll (m => m.destroyed);
			}
		}

		/// <summary>Runs a coroutine to its next yield: null or 0 waits a frame, WaitForSeconds waits in
		/// scaled time.</summary>
		internal static void Step (Routine r)
		{
			if (!r.body.MoveNext () || r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
				return;
			r.wakeAt = clock + ((r.body.Current as WaitForSeconds)?.seconds ?? 0f);
			routines.Add (r);
		}

		internal static void Unload ()
		{
			foreach (GameObject o in objects.ToArray ())
				if (o.transform.parent == null && !o.kept)
					o.DestroyNow ();
			behaviours.RemoveAll (m => m.destroyed);
			invokes.RemoveAll (r => r.owner.destroyed);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public static float Distance (Vector3 a, Vector3 b) { return (float)Math.Sqrt (new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z).sqrMagnitude); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public static class Mathf
	{
		public static int CeilToInt (float f) { return (int)Math.Ceiling (f); }
		public static float Clamp (float value, float min, float max) { return Math.Clamp (value, min, max); }
		public static float MoveTowards (float current, float target, float maxDelta) { return Math.Abs (target - current) <= maxDelta ? target : current + Math.Sign (target - current) * maxDelta; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	/// <summary>Scaled time: it stands still while timeScale is 0.</summary>
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	/// <summary>The device's sensors, set by the engine's part.</summary>
	public static class Input
	{
		public static Vector3 acceleration;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		/// <summary>
		/// Only ints, held in memory: nothing is written out, so values are gone after the run,
		/// unlike Unity, which keeps them between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static void SetInt (string key, int value) { ints [key] = value; }
		public static bool HasKey (string key) { return ints.ContainsKey (key); }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Application
	{
		/// <summary>
		/// Only logs the address, where Unity opens it.
		/// </summary>
		public static void OpenURL (string url) { Debug.Log ("OpenURL: " + url); }
	}

	public class Material : Object { }
	public class AudioClip : Object { }
	public class Collider : Component { }
	public class Renderer : Component { public Material material; }
	public class Light : Behaviour { public float intensity; }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play only sets isPlaying; no sound is made and isPlaying never turns false on its own,
		/// whereas in Unity a non-looping clip stops playing at its end.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute (string header) { } }
	public class SpaceAttribute : Attribute { public SpaceAttribute (float height) { } }
	public class HideInInspector : Attribute { }
}

namespace UnityEngine.UI
{
	public class Image : Behaviour { public float fillAmount; }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { public Vector2 delta; }
	public interface IDragHandler { void OnDrag (PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp (PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }

	public static class SceneManager
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static Scene active;

		/// <summary>The engine's part names a scene of the build and the code that builds it.</summary>
		public static void Register (string name, Action build) { scenes [name] = build; }
		public static Scene GetActiveScene () { return active; }

		/// <summary>Ends the current scene's objects, except those kept by DontDestroyOnLoad, and builds
		/// the named scene with level time restarted.</summary>
		public static void LoadScene (string name)
		{
			// Loads at once, inside this call, while Unity's LoadScene finishes loading on the
			// next frame.
			if (!scenes.TryGetValue (name, out Action build)) {
				Debug.Log ("Scene '" + name + "' couldn't be loaded because it is not in the build");
				return;
			}
			Engine.Unload ();
			Time.timeSinceLevelLoad = 0;
			active = new Scene { name = name };
			build ();
		}
	}
}
