/*
 * Toggles one looping audio source per click and mirrors the state with a loop-on or loop-off
 * sprite.
 */
using UnityEngine;

public class play_loop : MonoBehaviour {
	private bool _ispress = false;
	public UISprite target;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Forces the off state, so the next click starts playback again.
	/// </summary>
	public void disable () {
		_ispress = false;
		GetComponent<AudioSource> ().Stop ();
		SetSprite ("loop-off");
	}
	
	void OnClick () {
		_ispress = !_ispress;
		if (_ispress) {
			// Stopping first makes Play restart the clip from its beginning.
			GetComponent<AudioSource> ().Stop ();
			GetComponent<AudioSource> ().Play ();
			SetSprite ("loop-on");
		} else {
			disable();
		}
	}

	void OnPress (bool ispressed) {

	}

	// Update is called once per frame
	void Update () {
	
	}

	private void SetSprite(string sprite)
	{
		if (target.atlas == null || target.atlas.GetSprite(sprite) == null)
		{ return; }
		target.spriteName = sprite;
	}
}
