// Stand-in for the Unity engine (UnityEngine, its SceneManagement and EventSystems): the host is not
// rebuilt. It is plain: nothing is rendered, no frames pass, and whatever the engine would spread over
// frames (a component's Awake, OnEnable and Start, a coroutine) runs at once. Art is a blank asset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BigGustave;

namespace UnityEngine {
	public class Object {
		public string name;

		// Destroys a GameObject with all that it and its children hold, calling each OnDestroy.
		public static void Destroy(Object obj) {
			// Unity also accepts components and destroys after the current frame; here only a
			// GameObject is taken, and it is removed at once.
			var go = (GameObject)obj;
			go.transform.SetParent(null);
			foreach (var component in go.transform.GetComponentsInChildren<Component>()) {
				component.gameObject.components.Remove(component);
				GameObject.Call(component, "OnDestroy");
			}
		}

		// A scene load unloads nothing here, so every object already outlives it.
		public static void DontDestroyOnLoad(Object target) {
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; }

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			transform = new Transform { gameObject = this };
		}

		/// <summary>
		/// Awake and OnEnable run here even if the object is inactive; Unity runs neither until it
		/// is activated.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this, name = name };
			components.Add(component);
			Call(component, "Awake");
			Call(component, "OnEnable");
			Call(component, "Start");
			return component;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		internal static void Call(object target, string method) {
			var found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null) found.Invoke(target, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T[] GetComponentsInChildren<T>() {
			// Inactive children are searched too; Unity's overload without includeInactive skips
			// them.
			var found = gameObject.components.OfType<T>().ToList();
			foreach (Transform child in transform) found.AddRange(child.GetComponentsInChildren<T>());
			return found.ToArray();
		}
	}

	public class Transform : Component, IEnumerable {
		private readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }

		public void SetParent(Transform newParent) {
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (parent != null) parent.children.Add(this);
		}

		public Transform Find(string childName) {
			// Only a direct child's exact name matches; Unity's Find also follows paths such as
			// a/b.
			return children.Find(c => c.gameObject.name == childName);
		}

		public IEnumerator GetEnumerator() {
			return children.GetEnumerator();
		}
	}

	public class Coroutine {
	}

	public class MonoBehaviour : Component {
		// Runs the routine, and each IEnumerator it yields, to its end.
		public Coroutine StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) {
				var nested = routine.Current as IEnumerator;
				if (nested != null) StartCoroutine(nested);
			}
			return new Coroutine();
		}
	}

	public enum NetworkReachability {
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application {
		private static string dataPath = Path.Combine(Path.GetTempPath(), "FarmData");

		public static int targetFrameRate;

		/// <summary>
		/// Settable here; Unity's is read-only.
		/// </summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static bool isEditor {
			get { return false; }
		}

		public static string persistentDataPath {
			get {
				Directory.CreateDirectory(dataPath);
				return dataPath;
			}
			set { dataPath = value; }
		}

		public static string streamingAssetsPath {
			get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen {
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public class UnityException : Exception {
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	public static class Random {
		private static readonly System.Random random = new System.Random();

		// max is exclusive; Range(n, n) gives n.
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public struct Color {
		public float r, g, b, a;
	}

	public class Texture2D : Object {
		// The picture last loaded; a new texture is blank.
		private Png png;

		public int width { get; private set; }

		public int height { get; private set; }

		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}

		public bool LoadImage(byte[] data) {
			try {
				png = Png.Open(data);
			}
			catch (Exception) {
				return false;
			}
			width = png.Width;
			height = png.Height;
			return true;
		}

		public byte[] EncodeToPNG() {
			return (png == null ? PngBuilder.Create(width, height, true) : PngBuilder.FromPng(png)).Save();
		}
	}

	public struct AnimatorStateInfo {
		internal string state;

		public bool IsName(string name) {
			return state == name;
		}
	}

	// Has no animations: a trigger moves it straight to the state of that name.
	public class Animator : Component {
		private string state;

		public void Play(string stateName) {
			state = stateName;
		}

		public void SetTrigger(string name) {
			state = name;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) {
			return new AnimatorStateInfo { state = state };
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) {
			Debug.Log("Sound: " + clip.name);
		}
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color;
	}

	public static class Resources {
		/// <summary>
		/// Any path gives a new object here; Unity returns null when no asset is at the path.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new() {
			return new T { name = path };
		}
	}

	public class AssetBundle : Object {
		public static AssetBundle LoadFromFile(string path) {
			return File.Exists(path) ? new AssetBundle { name = Path.GetFileName(path) } : null;
		}

		public T LoadAsset<T>(string name) where T : Object, new() {
			return Resources.Load<T>(name);
		}
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		private static Scene active;

		/// <summary>
		/// Only the name changes here; Unity loads the scene after the current frame and unloads
		/// the old scene's objects.
		/// </summary>
		public static void LoadScene(string sceneName) {
			active.name = sceneName;
		}

		public static Scene GetActiveScene() {
			return active;
		}
	}
}

namespace UnityEngine.EventSystems {
	public class PointerEventData {
	}

	public interface IPointerDownHandler {
		void OnPointerDown(PointerEventData eventData);
	}
}
