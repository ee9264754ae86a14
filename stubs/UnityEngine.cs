// Plain stand-in for the Unity engine, the host, which is not here: only the members the scripts call and
// what the start needs. It draws nothing and plays no sound; the scene, its frames, SendMessage and Invoke are real.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class HideInInspector : Attribute {
	}

	public enum KeyCode {
		None, Escape
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public class GameObject {
		public string name;
		public bool activeSelf = true;
		public Transform transform = new Transform();
		private List<Component> components = new List<Component>();

		//A new object joins the scene
		public GameObject(string name) {
			this.name = name;
			Host.objects.Add(this);
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public void SendMessage(string methodName, object value = null) {
			foreach(Component component in components.ToArray())
				component.Call(methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public AudioSource audio {
			get { return gameObject.audio; }
		}

		//Its method of that name, public or private, with the value where it takes one
		internal void Call(string methodName, object value) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null)
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
		}
	}

	public class MonoBehaviour : Component {
		public static void print(object message) {
			Debug.Log(message);
		}

		//Once that much game time has passed, on this component alone
		public void Invoke(string methodName, float time) {
			Host.invokes.Add(new KeyValuePair<float, Action>(Time.time + time, () => Call(methodName, null)));
		}
	}

	public class Transform {
		public Vector3 position { get; set; }

		//No parents here, so local is world
		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}
	}

	public class Camera : Component {
		public float orthographicSize;

		public static Camera main {
			get { return Host.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public static class AudioListener {
		public static float volume = 1.0f;
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float time;
		public static float timeScale = 1.0f;
	}

	public static class Input {
		//Set by the host for one frame
		public static KeyCode down;

		public static bool GetKeyDown(KeyCode key) {
			return down == key;
		}
	}

	public static class Application {
		public static void Quit() {
			Console.WriteLine("Quit");
			Host.quit = true;
		}

		//No store here
		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogWarning(object message) {
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message) {
			Console.WriteLine("Error: " + message);
		}

		public static void Break() {
			Console.WriteLine("Debug.Break: paused");
		}
	}

	//The host's part: the scene's objects, its frames and its clock
	public static class Host {
		public static List<GameObject> objects = new List<GameObject>();
		public static List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
		public static bool quit;

		//A new scene, as when the game starts
		public static void Reset() {
			objects.Clear();
			invokes.Clear();
			quit = false;
			Time.time = 0.0f;
			Time.timeScale = 1.0f;
			AudioListener.volume = 1.0f;
		}

		//Every Awake before any Start
		public static void Start() {
			Call("Awake");
			Call("Start");
		}

		//Frames of 0.02 s: the game clock, due Invokes, Update, then the key is up
		public static void Run(int frames) {
			for(int i = 0; i < frames && !quit; i++) {
				Time.time += 0.02f * Time.timeScale;
				foreach(KeyValuePair<float, Action> invoke in invokes.FindAll(due => due.Key <= Time.time)) {
					invokes.Remove(invoke);
					invoke.Value();
				}
				Call("Update");
				Input.down = KeyCode.None;
			}
		}

		private static void Call(string methodName) {
			foreach(GameObject o in objects.ToArray())
				if(o.activeSelf)
					o.SendMessage(methodName);
		}
	}
}
