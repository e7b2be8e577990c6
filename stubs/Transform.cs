// Stand-in for Unity's Transform: Unity is not on this machine. It holds the object's name and
// its place among its parent's children.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component {
	public string name;
	Transform _parent;
	List<Transform> children = new List<Transform> ();

	public Transform parent {
		get { return _parent; }
		set { _parent = value; value.children.Add (this); }
	}

	public int childCount { get { return children.Count; } }

	public Transform GetChild (int index) {
		return children[index];
	}

	public Transform FindChild (string name) {
		return children.Find (c => c.name == name);
	}
}
