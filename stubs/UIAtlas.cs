// Stand-in for NGUI's UIAtlas: NGUI is not on this machine and no registry serves it. An atlas
// is the list of its sprites' names.
using System.Collections.Generic;

public class UIAtlas {
	public List<string> sprites = new List<string> ();

	// The named sprite, or null when the atlas has none.
	public string GetSprite (string name) {
		return sprites.Contains (name) ? name : null;
	}
}
