// Stand-in for Unity's AudioSource: Unity and a sound device are not on this machine. A source
// keeps its state, and the host advances time while it plays.
namespace UnityEngine;

public class AudioSource : Component {
	public AudioClip clip;
	public float volume = 1f;
	public float time;
	public bool loop;
	public bool isPlaying;
	// The clip last played as a one-shot, kept so that it can be shown.
	public AudioClip oneShot;

	public void Play () {
		isPlaying = true;
	}

	public void Pause () {
		isPlaying = false;
	}

	public void Stop () {
		isPlaying = false;
		time = 0;
	}

	public void PlayOneShot (AudioClip clip) {
		oneShot = clip;
	}
}
