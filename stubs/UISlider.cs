// Stand-in for NGUI's UISlider: NGUI is not on this machine and no registry serves it.
using UnityEngine;

public class UISlider : MonoBehaviour {
	public float value;
}
