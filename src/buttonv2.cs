using UnityEngine;

/// <summary>
/// Sits on "play_left"; music is the object that holds the musicset.
/// </summary>
public class buttonv2 : MonoBehaviour {
	public GameObject music;
}
