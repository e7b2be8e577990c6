// Stand-in for NGUI's UIWidget: NGUI is not on this machine and no registry serves it.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public float alpha = 1f;
	public int depth;
}
