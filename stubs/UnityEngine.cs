// Stand-in for the Unity engine: only the members called here; no rendering, no frame loop.
using System.Collections.Generic;

namespace UnityEngine {
public class Object {
	public static List<GameObject> scene = new List<GameObject>();
	public string name;

	/// <summary>
	/// Inactive objects are found too here, unlike Unity, which skips them.
	/// </summary>
	public static T FindObjectOfType<T>() where T : Component =>
		scene.Find(g => g.GetComponent<T>() != null)?.GetComponent<T>();

	/// <summary>
	/// The rotation argument is ignored here, unlike Unity, which sets the copy's rotation;
	/// components are shallow MemberwiseClone copies.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
		GameObject copy = new GameObject(original.name + "(Clone)");
		copy.transform.position = position;
		for (int i = 1; i < original.components.Count; i++) {
			Component c = (Component)original.components[i].MemberwiseClone();
			c.gameObject = copy;
			copy.components.Add(c);
		}
		return copy;
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {
	public bool enabled = true;
	public static void print(object message) => Debug.Log(message);
}

public class GameObject : Object {
	public List<Component> components = new List<Component>();
	public Transform transform;
	public bool activeSelf = true;

	public GameObject(string name) {
		this.name = name;
		scene.Add(this);
		transform = AddComponent<Transform>();
	}

	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component, new() {
		T c = new T();
		c.gameObject = this;
		c.name = name;
		components.Add(c);
		return c;
	}

	public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
}

public class Transform : Component {
	public Vector3 position, eulerAngles;
	public Transform parent;

	public Transform FindChild(string name) =>
		scene.Find(g => g.transform.parent == this && g.name == name)?.transform;
}

public struct Vector3 {
	public float x, y, z;
	public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
}

public struct Quaternion { public static Quaternion identity; }

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public override string ToString() => "(" + r + ", " + g + ", " + b + ", " + a + ")";
}

public class Mathf { public static float Round(float f) => (float)System.Math.Round(f); }

public class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

public class WaitForSeconds {
	public float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}
}

namespace UnityEngine.UI {
public class Toggle : MonoBehaviour { }

public class Image : MonoBehaviour { public Color color; }
}
