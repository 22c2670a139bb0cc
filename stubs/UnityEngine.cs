// Stand-in for Unity's engine (UnityEngine), which can't be had here: the plain objects, components and
// static services that the game's scripts call, and no more. No physics or rendering runs; the host moves
// the player, reports what it touches and plays frames with Engine.Step. Art is a named blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Copies only the original's own components, each as a shallow member-by-member copy, and
		/// no children. Unity's Instantiate clones the whole hierarchy.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			foreach (Component c in original.components.Where (c => !(c is Transform))) {
				Component k = (Component)c.MemberwiseClone ();
				if (k is MonoBehaviour m) {
					m.started = false;
				}
				copy.Attach (k);
			}
			foreach (Component k in copy.components.ToArray ()) {
				Engine.Call (k, "Awake", null);
			}
			return copy;
		}

		/// <summary>
		/// Takes effect at once; Unity destroys objects at the end of the frame.
		/// </summary>
		public static void Destroy (Object o)
		{
			o.destroyed = true;
			if (o is GameObject go) {
				SceneManager.objects.Remove (go);
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			Attach (transform);
			SceneManager.objects.Add (this);
		}

		internal bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
		}

		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable.
		/// </summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public bool CompareTag (string t)
		{
			return tag == t;
		}

		/// <summary>
		/// Awake runs even on a hidden object, and OnEnable never runs. Unity delays Awake until
		/// the object is active and then calls OnEnable.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			Attach (c);
			Engine.Call (c, "Awake", null);
			return c;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// A method that no component has is skipped silently. By default Unity logs an error for a
		/// message with no receiver.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ()) {
				if (activeInHierarchy) {
					Engine.Call (c, methodName, value);
				}
			}
		}

		public static GameObject Find (string name)
		{
			return SceneManager.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag)
		{
			return SceneManager.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public bool CompareTag (string t)
		{
			return gameObject.CompareTag (t);
		}

		public T GetComponent<T> ()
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

		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add ((this, methodName, Time.time + time));
		}
	}

	/// <summary>
	/// Position is world space; a child keeps its offset to its parent. Only the z angle turns the axes.
	/// </summary>
	public class Transform : Component
	{
		Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;
		public Transform parent { get; private set; }

		/// <summary>
		/// Keeps the local offset, so the world position moves with the new parent. Unity's
		/// SetParent keeps the world position by default.
		/// </summary>
		public void SetParent (Transform p)
		{
			parent = p;
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 right {
			get { return Turn (Vector3.right); }
		}

		public void Translate (Vector3 translation)
		{
			position += Turn (translation);
		}

		Vector3 Turn (Vector3 v)
		{
			double a = eulerAngles.z * Math.PI / 180;
			return new Vector3 ((float)(v.x * Math.Cos (a) - v.y * Math.Sin (a)), (float)(v.x * Math.Sin (a) + v.y * Math.Cos (a)), v.z);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public Vector3 normalized {
			get {
				float m = (float)Math.Sqrt (x * x + y * y + z * z);
				return m > 0 ? this / m : zero;
			}
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public static class Random
	{
		static System.Random dice = new System.Random ();

		public static void InitState (int seed)
		{
			dice = new System.Random (seed);
		}

		public static int Range (int min, int max)
		{
			return max > min ? dice.Next (min, max) : min;
		}

		public static float Range (float min, float max)
		{
			return min + (float)(dice.Next (int.MaxValue) / (double)(int.MaxValue - 1)) * (max - min);
		}
	}

	public static class Time
	{
		public static float deltaTime = 1f / 60;
		public static float time;
	}

	public static class Input
	{
		/// <summary>
		/// A settable field here; Unity's Input.touchCount is read-only and counts real touches.
		/// </summary>
		public static int touchCount;
	}

	/// <summary>
	/// Kept in PlayerPrefs.txt in the working folder, one key=value a line, written on each change.
	/// </summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = File.Exists (file)
						? File.ReadLines (file).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]))
						: new Dictionary<string, int> ();
				}
				return values;
			}
		}

		public static int GetInt (string key)
		{
			return Values.TryGetValue (key, out int v) ? v : 0;
		}

		public static void SetInt (string key, int value)
		{
			Values [key] = value;
			File.WriteAllLines (file, values.Select (p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
			File.Delete (file);
		}
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		/// <summary>
		/// One step of a critically damped spring that settles on target in about smoothTime.
		/// </summary>
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime)
		{
			float omega = 2f / smoothTime;
			float offset = current - target;
			float decay = (float)Math.Exp (-omega * Time.deltaTime);
			float push = (currentVelocity + omega * offset) * Time.deltaTime;
			currentVelocity = (currentVelocity - omega * push) * decay;
			return target + (offset + push) * decay;
		}
	}

	public static class Application
	{
		public static int targetFrameRate = 30;
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class Material : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Camera : Behaviour
	{
		public static Camera main {
			get { return GameObject.FindWithTag ("MainCamera")?.GetComponent<Camera> (); }
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		public string state;
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}

		public bool GetBool (string name)
		{
			return bools.TryGetValue (name, out bool b) && b;
		}

		public void Play (string stateName, int layer, float normalizedTime)
		{
			state = stateName;
		}

		/// <summary>
		/// Empty here, while Unity's Animator.Update advances the animator by deltaTime.
		/// </summary>
		public void Update (float deltaTime)
		{
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class AsyncOperation
	{
		public float progress;
		public bool allowSceneActivation = true;
		public bool isDone;
		internal string sceneName;
	}
}
