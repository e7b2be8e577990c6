using UnityEngine;

/// <summary>
/// The effects that the FX pad cycles through.
/// </summary>
public class musicset_fx : MonoBehaviour {
	public AudioClip[] music_fx;
}
