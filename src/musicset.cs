using UnityEngine;

/// <summary>
/// The two decks' playlists.
/// </summary>
public class musicset : MonoBehaviour {
	public AudioClip[] playlist_left;
	public AudioClip[] playlist_right;
}
