// Stand-in for NGUI's UITexture: NGUI is not on this machine and no registry serves it.
using UnityEngine;

public class UITexture : UIWidget {
	public Texture mainTexture;
}
