// Stands in for the Unity engine and the ProCamera2D camera, with what src/ and Program.cs call; RawImage is the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
public class Object {
	public string name;
	public static GameObject scene = new("", null);
	protected static List<(MonoBehaviour behaviour, string method, float time)> invokes = new();
	static HashSet<MonoBehaviour> started = new();
	public static GameObject Instantiate(GameObject original, Transform parent) {
		GameObject copy = new(original.name + "(Clone)", parent.gameObject, original.components.OfType<MonoBehaviour>().Select(c => (Component)Activator.CreateInstance(c.GetType())).ToArray());
		foreach (GameObject child in original.children) Instantiate(child, copy.transform).name = child.name;
		return copy;
	}
	/// <summary>
	/// Removes the object from its parent at once, unlike Unity, which finishes destroying it only
	/// after the current frame's Update loop.
	/// </summary>
	public static void Destroy(GameObject obj) => obj.parent.children.Remove(obj);
	public static void Frame(float seconds) {
		Time.deltaTime = seconds;
		Time.time += seconds;
		List<MonoBehaviour> behaviours = Behaviours(scene).ToList();
		foreach (MonoBehaviour behaviour in behaviours) if (started.Add(behaviour)) Call(behaviour, "Start");
		foreach (MonoBehaviour behaviour in behaviours) Call(behaviour, "Update");
		foreach (var due in invokes.FindAll(i => i.time <= Time.time)) if (invokes.Remove(due)) Call(due.behaviour, due.method);
	}
	static IEnumerable<MonoBehaviour> Behaviours(GameObject obj) => obj.components.OfType<MonoBehaviour>().Concat(obj.children.SelectMany(Behaviours));
	static void Call(MonoBehaviour behaviour, string method) => behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
}
public class GameObject : Object {
	public GameObject parent;
	public List<GameObject> children = new();
	internal List<Component> components;
	public GameObject(string name, GameObject parent, params Component[] components) {
		(this.name, this.parent) = (name, parent);
		parent?.children.Add(this);
		this.components = new(components) { new RectTransform() };
		foreach (Component component in this.components) component.gameObject = this;
	}
	public GameObject gameObject => this;
	public Transform transform => GetComponent<Transform>();
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject Find(string path) => path.Split('/').Aggregate(scene, (found, name) => found?.children.Find(child => child.name == name));
}
public class Component : Object {
	public GameObject gameObject;
}
public class Transform : Component { }
public class RectTransform : Transform {
	public Vector3 localPosition;
}
public class MonoBehaviour : Component {
	public void Invoke(string methodName, float time) => invokes.Add((this, methodName, Time.time + time));
}
public class Texture : Object { }

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}
public static class Time {
	public static float deltaTime, time;
}
public static class Resources {
	public static Object Load(string path) => File.Exists("Resources/" + path + ".png") ? new Texture { name = Path.GetFileName(path) } : null;
}
public static class PlayerPrefs {
	static Dictionary<string, object> prefs = new();
	public static bool HasKey(string key) => prefs.ContainsKey(key);
	/// <summary>
	/// A key that was never set throws here, unlike Unity, which returns 0.
	/// </summary>
	public static int GetInt(string key) => (int)prefs[key];
	public static void SetInt(string key, int value) => prefs[key] = value;
	public static void SetString(string key, string value) => prefs[key] = value;
}
public static class Debug {
	public static void Log(object message) => Console.WriteLine(message);
}
}

namespace UnityEngine.UI {
public class RawImage : MonoBehaviour {
	public Texture texture { set => Console.WriteLine(value?.name); }
}
}

namespace UnityEngine.SceneManagement {
public static class SceneManager {
	public static string loadedScene;
	/// <summary>
	/// Clears the scene at once, unlike Unity, which loads the new scene in the next frame.
	/// </summary>
	public static void LoadScene(string sceneName) {
		Object.scene.children.Clear();
		loadedScene = sceneName;
	}
}
}

namespace Com.LuisPedroFonseca.ProCamera2D {
public class ProCamera2D {
	public static ProCamera2D Instance = new();
	/// <summary>
	/// Empty body, so no target is removed, unlike ProCamera2D.
	/// </summary>
	public void RemoveCameraTarget(UnityEngine.Transform target) { }
}
}
