// Stand-in for the Unity engine: only what the game and the start use.
global using Mathf = System.Single;
global using Vector2 = UnityEngine.Vector3;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine {
	public record struct Vector3 (float x, float y, float z = 0) {
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float k) => new Vector3 (a.x * k, a.y * k, a.z * k);
	}
	public record struct Color (float r, float g, float b, float a);
	public static class Random { public static int Range (int min, int max) => System.Random.Shared.Next (min, max); }
	public static class Time { public static float deltaTime, timeSinceLevelLoad; }
	public static class Debug { public static void Log (object message) => Console.WriteLine (message); }
	public static class PlayerPrefs {
		/// <summary>
		/// Kept in memory only and lost on exit, unlike Unity, which saves PlayerPrefs to disk.
		/// </summary>
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key, int value = 0) => ints.GetValueOrDefault (key, value);
		public static void SetInt (string key, int value) => ints [key] = value;
	}
	public enum NetworkReachability { ReachableViaLocalAreaNetwork, NotReachable }
	public static class Application {
		public static NetworkReachability internetReachability;
		public static Action<string> levelBuilder;
		public static void OpenURL (string url) => Console.WriteLine ("Open " + url);
		public static void LoadLevel (string name) {
			GameObject.all.RemoveAll (g => !g.kept);
			Time.timeSinceLevelLoad = 0;
			levelBuilder (name);
		}
		public static void PlayFrame (float seconds) {
			Time.timeSinceLevelLoad += Time.deltaTime = seconds;
			GameObject.all.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ().ForEach (b => b.Tick ());
		}
	}
	public class Object {
		public string name;
		public static implicit operator bool (Object o) => o is Component c ? c.gameObject : GameObject.all.Contains (o);
		public static void DontDestroyOnLoad (GameObject g) => g.kept = true;
		/// <summary>
		/// Removes at once, whereas Unity destroys only after the current frame's update loop.
		/// </summary>
		public static void Destroy (GameObject g) => GameObject.all.Remove (g);
	}
	public class GameObject : Object {
		internal static List<GameObject> all = new ();
		internal List<Component> components = new ();
		internal bool kept;
		public string tag;
		public Transform transform;
		public bool activeSelf = true;
		public GameObject (string name) {
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}
		public void SetActive (bool value) => activeSelf = value;
		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			components.Add (c);
			c.Call ("Awake");
			return c;
		}
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		/// <summary>
		/// Includes inactive objects, unlike Unity, which returns only active ones.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) => all.Where (g => g.tag == tag).ToArray ();
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		/// <summary>
		/// A method no component has is skipped silently, whereas Unity by default requires a
		/// receiver and logs an error.
		/// </summary>
		public void SendMessage (string method) => gameObject.components.ToList ().ForEach (c => c.Call (method));
		internal void Call (string method) => GetType ().GetMethod (method, Instance | Public | NonPublic)?.Invoke (this, null);
	}
	public class Transform : Component {
		public Vector3 position, eulerAngles;
		/// <summary>
		/// There is no parenting here, so local and world position are one value.
		/// </summary>
		public Vector3 localPosition { get => position; set => position = value; }
		public void Rotate (Vector3 eulers) => eulerAngles += eulers;
	}
	public class MonoBehaviour : Component {
		bool started;
		List<IEnumerator> routines = new ();
		public static void print (object message) => Console.WriteLine (message);
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) routines.Add (routine);
		}
		internal void Tick () {
			if (!this || !gameObject.activeSelf) return;
			if (!started) Call ("Start");
			started = true;
			Call ("Update");
			routines.RemoveAll (r => !(r.Current is WaitForSeconds w && w.end > Time.timeSinceLevelLoad) && !r.MoveNext ());
		}
	}
	public class WaitForSeconds {
		internal float end = Time.timeSinceLevelLoad;
		public WaitForSeconds (float seconds) => end += seconds;
	}
	public class SpriteRenderer : Component { public Color color; }
	public class Animator : Component {
		public string trigger;
		public void SetTrigger (string name) => trigger = name;
	}
	public class AudioClip : Object { }
	public class AudioSource : Component {
		public void PlayOneShot (AudioClip sound) => Console.WriteLine ("Sound " + sound.name);
		public void Play () => Console.WriteLine ("Music plays");
		public void Stop () => Console.WriteLine ("Music stops");
	}
}
namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
