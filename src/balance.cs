/*
 * Works as a crossfader: each frame it reads its own slider and sets the two players' volumes from
 * their per-deck volume sliders. Moving the slider past centre fades the deck on the opposite
 * side, while the deck on the side it moved toward keeps its full deck volume. Start applies both
 * deck volumes unscaled, and a double-click returns the slider to centre.
 */
using UnityEngine;


public class balance : MonoBehaviour {
	
	float val_left, val_right, val;
	public GameObject volume_left;
	public GameObject volume_right;
	public GameObject player_left;
	public GameObject player_right;
	
	void Start () {
		
		val_left = 1f;
		val_right = 1f;
		player_left.GetComponent<AudioSource>().volume = volume_left.GetComponent<UISlider>().value * val_left;
		player_right.GetComponent<AudioSource>().volume = volume_right.GetComponent<UISlider>().value * val_right;
	}
	
	void Update () {
		val = GetComponent<UISlider>().value;
		
		if (val > 0.5)
		{
			// With val 0.75, val_left is 0.25, and doubling below gives 0.5, halving the left
			// deck; at val 1 it reaches 0.
			val_left = 1f - val;
			val_right = val - 0.5f;
		}
		else if (val < 0.5)
		{
			// With val 0.25, val_right is 0.25, doubled to 0.5; at val 0 the right deck is silent.
			val_left = 0.5f - val;
			val_right = val;
		}
		else if (val == 0.5)
		{
			val_left = 0.5f;
			val_right = 0.5f;			
		}
		
		// Doubling maps the 0 to 0.5 half-ranges back onto 0 to 1; at exactly 0.5 both become 1,
		// so neither deck is attenuated.
		val_left *= 2;
		val_right *= 2;
		
		// Past centre, only the deck on the far side is scaled, and the near deck plays at its own
		// slider volume.
		if (val < 0.5)
		{
			player_right.GetComponent<AudioSource>().volume = volume_right.GetComponent<UISlider>().value * val_right;
			player_left.GetComponent<AudioSource>().volume = volume_left.GetComponent<UISlider>().value;
		}
		else if (val > 0.5)
		{
			player_left.GetComponent<AudioSource>().volume = volume_left.GetComponent<UISlider>().value * val_left;
			player_right.GetComponent<AudioSource>().volume = volume_right.GetComponent<UISlider>().value;
		}
		else if (val == 0.5)
		{
			player_left.GetComponent<AudioSource>().volume = volume_left.GetComponent<UISlider>().value * val_left;
			player_right.GetComponent<AudioSource>().volume = volume_right.GetComponent<UISlider>().value * val_right;		
		}
	}
	void OnDoubleClick()
	{
		GetComponent<UISlider>().value = 0.5f;
	}
}
