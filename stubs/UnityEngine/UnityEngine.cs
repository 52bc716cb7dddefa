// A plain stand-in for the Unity engine, not Unity itself: only what levelMenuScript and its start use.
// Sound, drawing and scene loading are the engine's, so PlayOneShot, DrawTexture and LoadLevel print what they would do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero => new Vector3(0, 0, 0);
}

// Only the identity rotation exists here.
public struct Quaternion {
	public static Quaternion identity => default;
}

public struct Matrix4x4 {
	internal Vector3 position, scale;
	public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) =>
		new Matrix4x4 { position = position, scale = scale };
	internal Rect Apply(Rect r) => new Rect(position.x + r.x * scale.x, position.y + r.y * scale.y, r.width * scale.x, r.height * scale.y);
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	public override string ToString() => $"({x}, {y}, {width}, {height})";
}

// A ray of the orthographic main camera: it goes along z from a point of the screen.
public struct Ray {
	public Vector3 origin;
}

public struct RaycastHit {
	public Collider collider;
}

public class Object {
	public string name;
}

public class GameObject : Object {
	internal static readonly List<Component> scene = new List<Component>();
	internal readonly List<Component> components = new List<Component>();
	/// <summary>
	/// Every object gets an enabled renderer here, while in Unity renderer is null on an object
	/// with no Renderer.
	/// </summary>
	public Renderer renderer = new Renderer();
	public GameObject(string name) { this.name = name; }
	public T AddComponent<T>() where T : Component, new() {
		var component = new T { gameObject = this };
		components.Add(component);
		scene.Add(component);
		return component;
	}
}

public class Renderer {
	public bool enabled = true;
}

public class Component : Object {
	public GameObject gameObject;
	/// <summary>
	/// Throws when there is no AudioSource, where Unity gives null.
	/// </summary>
	public AudioSource audio => gameObject.components.OfType<AudioSource>().First();
}

// A box seen head-on by the main camera: an area in screen pixels (y from the bottom) at a depth.
public class Collider : Component {
	public Rect area;
	public float depth = 10;
}

public class AudioClip : Object {
	public float length;
}

public class Texture : Object { }

public class GUIStyle { }

public class AudioSource : Component {
	public void PlayOneShot(AudioClip clip) => Console.WriteLine($"[audio] play {clip.name} ({clip.length} s)");
}

public class WaitForSeconds {
	internal readonly float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public static class Time {
	public static float time { get; internal set; }
}

public static class Screen {
	/// <summary>
	/// Plain settable fields here; in Unity these are read-only.
	/// </summary>
	public static int width, height;
}

public static class Input {
	public static Vector3 mousePosition;
	static bool down;
	public static bool GetMouseButtonDown(int button) => button == 0 && down;
	// Presses the left button at (x, y) pixels from the bottom left, for the next frame.
	public static void Click(float x, float y) { mousePosition = new Vector3(x, y, 0); down = true; }
	internal static void Release() => down = false;
}

public static class PlayerPrefs {
	static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
	public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
	public static void SetInt(string key, int value) => ints[key] = value;
}

public class Camera {
	public static Camera main { get; } = new Camera();
	public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = new Vector3(position.x, position.y, 0) };
}

public static class Physics {
	public static bool Raycast(Ray ray, out RaycastHit hit, float distance) {
		hit = new RaycastHit {
			collider = GameObject.scene.OfType<Collider>()
				.Where(c => c.area.Contains(ray.origin) && c.depth - ray.origin.z is var d && d >= 0 && d <= distance)
				.OrderBy(c => c.depth).FirstOrDefault()
		};
		return hit.collider != null;
	}
}

public static class GUI {
	public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
	// GUI y counts from the top of the screen, the mouse's from the bottom.
	public static bool Button(Rect position, string text, GUIStyle style) => Input.GetMouseButtonDown(0)
		&& matrix.Apply(position).Contains(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
	public static void DrawTexture(Rect position, Texture image) => Console.WriteLine($"[gui] draw {image.name} over {matrix.Apply(position)}");
}

public static class Application {
	public static string loadedLevelName { get; private set; }
	// Loading a scene ends the old one: its objects and their coroutines are gone.
	public static void LoadLevel(string name) {
		GameObject.scene.Clear();
		MonoBehaviour.coroutines.Clear();
		loadedLevelName = name;
		Console.WriteLine($"[scene] loaded {name}");
	}
}

public class MonoBehaviour : Component {
	internal static readonly List<(IEnumerator routine, float due)> coroutines = new List<(IEnumerator, float)>();

	// Runs the coroutine up to its next yield, a WaitForSeconds, and has it resumed once that has passed.
	public void StartCoroutine(IEnumerator routine) => Resume(routine);

	static void Resume(IEnumerator routine) {
		// Any yield other than a WaitForSeconds throws here, where Unity also accepts null and
		// resumes the coroutine the next frame.
		if (routine.MoveNext()) coroutines.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
	}

	// One frame as Unity runs it for each behaviour: Update, then the coroutines whose wait is over, then OnGUI.
	public static void RunFrame(float deltaTime) {
		Time.time += deltaTime;
		var behaviours = GameObject.scene.OfType<MonoBehaviour>().ToArray();
		foreach (var behaviour in behaviours) behaviour.Call("Update");
		foreach (var coroutine in coroutines.ToArray())
			if (coroutine.due <= Time.time && coroutines.Remove(coroutine)) Resume(coroutine.routine);
		foreach (var behaviour in behaviours) behaviour.Call("OnGUI");
		Input.Release();
	}

	void Call(string method) =>
		GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}
}
