// Stand-in for Unity's Texture: Unity is not on this machine; a placeholder with a name.
namespace UnityEngine;

public class Texture {
	public string name;
}
