// Stand-in for NGUI's UILabel: NGUI is not on this machine and no registry serves it.
using UnityEngine;

public class UILabel : UIWidget {
	public string text;
	public Color color;
}
