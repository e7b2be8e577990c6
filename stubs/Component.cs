// Stand-in for Unity's Component: Unity is a whole engine that is not on this machine, so this
// holds only the members that src/ and example/ call.
namespace UnityEngine;

public class Component {
	public GameObject gameObject;

	public Transform transform { get { return gameObject.transform; } }

	public T GetComponent<T> () where T : class {
		return gameObject.GetComponent<T> ();
	}
}
