// Stand-in for the Unity engine: no rendering and no physics. It holds the scene objects and
// behaviours that the scripts in src/ call, and what the host (example/) needs to load a scene
// and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side: the build's scene list, who fills a scene being loaded, keys and frames.
	/// </summary>
	public static class Engine
	{
		public static string[] buildScenes = new string[0];
		public static Action<string> buildScene;
		public static bool quit;
		internal static List<GameObject> scene = new List<GameObject> ();
		internal static List<Routine> routines = new List<Routine> ();
		internal static KeyCode? keyDown, nextKey;
		internal static float time;

		/// <summary>
		/// The key counts as pressed in the next frame only.
		/// </summary>
		public static void PressKey (KeyCode key)
		{
			nextKey = key;
		}

		/// <summary>
		/// Drops the old scene's objects and coroutines; the host fills the new scene.
		/// </summary>
		internal static void Load (string name)
		{
			scene = new List<GameObject> ();
			routines.Clear ();
			Application.loadedLevelName = name;
			buildScene (name);
		}

		/// <summary>
		/// One frame: Start of each behaviour not yet started, then every Update, then the
		/// coroutines whose wait is over. Waits count scaled time. A level load ends the frame.
		/// </summary>
		public static void RunFrame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			keyDown = nextKey;
			nextKey = null;
			List<GameObject> loaded = scene;
			foreach (MonoBehaviour behaviour in Behaviours ().Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Call ("Start");
				if (scene != loaded) return;
			}
			foreach (MonoBehaviour behaviour in Behaviours ()) {
				behaviour.Call ("Update");
				if (scene != loaded) return;
			}
			foreach (Routine routine in routines.Where (r => r.until <= time).ToList ()) {
				routines.Remove (routine);
				routine.Step ();
				if (scene != loaded) return;
			}
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return Object.FindObjectsOfType (typeof(MonoBehaviour)).Cast<MonoBehaviour> ().Where (b => b.enabled).ToList ();
		}
	}

	class Routine
	{
		internal IEnumerator body;
		internal float until;

		internal void Step ()
		{
			if (body.MoveNext ()) {
				WaitForSeconds wait = body.Current as WaitForSeconds;
				until = Engine.time + (wait == null ? 0 : wait.seconds);
				Engine.routines.Add (this);
			}
		}
	}

	public class Object
	{
		/// <summary>
		/// The components of that type on the loaded scene's active objects.
		/// </summary>
		public static Object[] FindObjectsOfType (Type type)
		{
			return Engine.scene.Where (o => o.activeSelf).SelectMany (o => o.components).Where (type.IsInstanceOfType).ToArray ();
		}

		public static Object FindObjectOfType (Type type)
		{
			return FindObjectsOfType (type).FirstOrDefault ();
		}
	}

	public class GameObject : Object
	{
		public string name;
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Engine.scene.Add (this);
			transform = AddComponent<Transform> ();
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Calls the method of that name, private ones included, on each behaviour of this object.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ())
				behaviour.Call (methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			new Routine { body = routine }.Step ();
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)Call (methodName));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		internal object Call (string methodName, object value = null)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return null;
			object[] args = method.GetParameters ().Length == 0 ? null : new[] { value };
			return method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = new Vector3 (eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Canvas : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collision (GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}
}
