// Stand-in for the Unity engine (UnityEngine), the host of the scripts, which is not rebuilt: plain objects,
// components and values with only the members that src/, example/ and tests/ call. The frame loop that drives
// them is in Host.cs, the immediate-mode GUI in GUI.cs, the Android bridge in Android.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		/* A copy of a GameObject's hierarchy and components, whose references into the copied hierarchy point at the copies */
		public static Object Instantiate(Object original) {
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).copy(copies);
			foreach (Object component in copies.Values) {
				foreach (FieldInfo field in fields(component.GetType())) {
					field.SetValue(component, remap(field.GetValue(component), copies));
				}
			}
			return copy;
		}

		public static void Destroy(Object obj) {
			GameObject go = (GameObject)obj;
			go.transform.parent = null;
			GameObject.roots.Remove(go);
		}

		public static T[] FindObjectsOfType<T>() {
			return GameObject.scene().SelectMany(go => go.GetComponents<T>()).ToArray();
		}

		internal static Object clone(Object original) {
			return (Object)original.MemberwiseClone();
		}

		/* The fields that the scripts declare, private ones of base classes included */
		internal static IEnumerable<FieldInfo> fields(Type type) {
			for (Type t = type; t.Assembly != typeof(Object).Assembly; t = t.BaseType) {
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					yield return field;
				}
			}
		}

		static object remap(object value, Dictionary<Object, Object> copies) {
			if (value is Object original) {
				return copies.TryGetValue(original, out Object copy) ? copy : original;
			}
			if (value is IList list) {
				IList copy = value is Array array ? (IList)array.Clone() : (IList)Activator.CreateInstance(value.GetType(), value);
				for (int i = 0; i < copy.Count; i++) {
					copy[i] = remap(copy[i], copies);
				}
				return copy;
			}
			return value;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public void BroadcastMessage(string methodName) { gameObject.BroadcastMessage(methodName); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class GameObject : Object {
		/* The scene: GameObjects without a parent; a prefab is kept outside it */
		internal static List<GameObject> roots = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			roots.Add(this);
		}

		public static GameObject Find(string name) {
			return scene().FirstOrDefault(go => go.name == name);
		}

		/* Every active GameObject in the scene, each before its children */
		internal static IEnumerable<GameObject> scene() {
			return roots.ToList().SelectMany(root => root.active());
		}

		IEnumerable<GameObject> active() {
			return activeSelf ? transform.children.ToList().SelectMany(child => child.gameObject.active()).Prepend(this) : Enumerable.Empty<GameObject>();
		}

		/* As Unity's serializer does, public string, list, array and serializable class fields start filled, never null */
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			foreach (FieldInfo field in fields(typeof(T)).Where(f => f.IsPublic && f.GetValue(component) == null)) {
				Type type = field.FieldType;
				if (type == typeof(string)) {
					field.SetValue(component, "");
				} else if (type.IsArray) {
					field.SetValue(component, Array.CreateInstance(type.GetElementType(), 0));
				} else if ((type.Attributes & TypeAttributes.Serializable) != 0) {
					field.SetValue(component, Activator.CreateInstance(type));
				}
			}
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public void SetActive(bool value) { activeSelf = value; }

		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components.ToList()) {
				Host.call(component, methodName, value);
			}
		}

		public void BroadcastMessage(string methodName) {
			foreach (GameObject go in active().ToList()) {
				go.SendMessage(methodName);
			}
		}

		internal GameObject copy(Dictionary<Object, Object> copies) {
			GameObject go = new GameObject(name) { activeSelf = activeSelf };
			go.transform.localPosition = transform.localPosition;
			go.transform.localEulerAngles = transform.localEulerAngles;
			foreach (Component component in components) {
				Component copy = (Component)clone(component);
				copy.gameObject = go;
				go.components.Add(copy);
				copies[component] = copy;
			}
			copies[this] = go;
			foreach (Transform child in transform.children) {
				child.gameObject.copy(copies).transform.parent = go.transform;
			}
			return go;
		}
	}

	public class Transform : Component, IEnumerable {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localEulerAngles;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) { parentTransform.children.Remove(this); } else { GameObject.roots.Remove(gameObject); }
				parentTransform = value;
				if (value != null) { value.children.Add(this); } else { GameObject.roots.Add(gameObject); }
			}
		}

		public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
	}

	public class Renderer : Component {
		Material shown;

		/* The renderer is not rebuilt: a change of material is printed */
		public Material material {
			get { return shown; }
			set { shown = value; Console.WriteLine(gameObject.name + " material: " + value.name); }
		}
	}

	public class Camera : Behaviour {
		public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(); } }
	}

	/* Assets are blank placeholders with a name */
	public class Material : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class GUISkin : Object { }

	[Serializable]
	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	[Serializable]
	public class GUIStyleState {
		public Texture2D background;
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public static class Mathf {
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
	}

	/* Set by the host */
	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float time;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum TouchPhase { Began, Moved }
	public enum KeyCode { Escape }
	public enum SystemLanguage { English, French, German }
	public enum ScaleMode { StretchToFill, ScaleToFit }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	/* Filled by the host for one frame */
	public static class Input {
		internal static KeyCode? pressed;
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return pressed == key; }
	}

	/* Kept in a file in the working folder, so that a second start sees what the first saved */
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values = File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out string value) ? int.Parse(value) : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void Save() { File.WriteAllLines(file, values.Select(pair => pair.Key + "\t" + pair.Value)); }
	}

	public class AsyncOperation {
		public bool allowSceneActivation = true;
		internal int level;
	}

	public static class Application {
		/* The device's language, from LANG: fr... French, de... German, else English */
		static string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
		public static SystemLanguage systemLanguage = lang.StartsWith("fr") ? SystemLanguage.French : lang.StartsWith("de") ? SystemLanguage.German : SystemLanguage.English;

		/* The device's browser */
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }

		public static void LoadLevel(int index) { LoadLevelAsync(index); }

		/* The scene switches at the end of a frame in which allowSceneActivation holds */
		public static AsyncOperation LoadLevelAsync(int index) {
			AsyncOperation operation = new AsyncOperation { level = index };
			Host.loading.Add(operation);
			return operation;
		}

		public static void Quit() {
			Console.WriteLine("Quit");
			Host.quit = true;
		}

		/* The renderer is not rebuilt: the file is a blank placeholder */
		public static void CaptureScreenshot(string filename) {
			File.WriteAllBytes(filename, new byte[0]);
			Console.WriteLine("CaptureScreenshot: " + filename);
		}
	}
}
