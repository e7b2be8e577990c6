using UnityEngine;

/// <summary>
/// The two sets of clips that change_loop swaps onto the loop pads.
/// </summary>
public class musicset_loop : MonoBehaviour {
	public AudioClip[] music_loop1;
	public AudioClip[] music_loop2;
}
