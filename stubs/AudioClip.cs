// Stand-in for Unity's AudioClip: Unity is not on this machine; a clip is a name and a length.
namespace UnityEngine;

public class AudioClip {
	public string name;
	public float length;
}
