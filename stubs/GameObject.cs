// Stand-in for Unity's GameObject: Unity is not on this machine. The live objects are those made
// since the host last cleared the list; SendMessage calls a script's method by name, as the engine
// does for Start, Update and NGUI's OnClick and OnDoubleClick.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class GameObject {
	public static List<GameObject> live = new List<GameObject> ();
	public Transform transform;
	List<Component> components = new List<Component> ();

	public GameObject (string name) {
		transform = AddComponent<Transform> ();
		transform.name = name;
		live.Add (this);
	}

	public static GameObject Find (string name) {
		return live.Find (o => o.transform.name == name);
	}

	public T GetComponent<T> () where T : class {
		return components.Find (c => c is T) as T;
	}

	public T AddComponent<T> () where T : Component, new () {
		T component = new T ();
		component.gameObject = this;
		components.Add (component);
		return component;
	}

	public void SendMessage (string method) {
		foreach (Component component in components) {
			MethodInfo m = component.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (component, null);
		}
	}
}
