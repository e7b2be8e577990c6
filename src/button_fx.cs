/*
 * Lets buttons step through the clips in the music object's music_fx array and fire the selected
 * one. The index is held outside the class in exg.cur_fx, so all instances share it. Every action
 * reloads the player's clip from that index and writes it onto the screen_fx label as "FX n".
 */
using UnityEngine;


public class button_fx : MonoBehaviour {
	
	public GameObject music;
	public GameObject player;
	public string func;



	void Start () {
		
		player.GetComponent<AudioSource>().clip = music.GetComponent<musicset_fx>().music_fx[exg.cur_fx];
		GameObject.Find("screen_fx").transform.FindChild("Label").GetComponent<UILabel>().text = "FX " + exg.cur_fx.ToString();
	}

	void OnClick () {
		
		if (func == "next")
		{
			exg.cur_fx++;
			// Wraps forward: with 5 effects, index 4 steps to 5 and resets to 0.
			if (exg.cur_fx == music.GetComponent<musicset_fx>().music_fx.Length)
			{
				exg.cur_fx = 0;
			}
			player.GetComponent<AudioSource>().clip = music.GetComponent<musicset_fx>().music_fx[exg.cur_fx];
			GameObject.Find("screen_fx").transform.FindChild("Label").GetComponent<UILabel>().text = "FX " + exg.cur_fx.ToString();
		}
		
		else if (func == "prev")
		{
			exg.cur_fx--;
			// Wraps backward: stepping below 0 lands on the last effect, 4 with 5 effects.
			if (exg.cur_fx < 0)
			{
				exg.cur_fx = music.GetComponent<musicset_fx>().music_fx.Length - 1;
			}
			player.GetComponent<AudioSource>().clip = music.GetComponent<musicset_fx>().music_fx[exg.cur_fx];
			GameObject.Find("screen_fx").transform.FindChild("Label").GetComponent<UILabel>().text = "FX " + exg.cur_fx.ToString();
		}
		
		else if (func == "play")
		{
			player.GetComponent<AudioSource>().Stop();
			// Plays the loaded clip once, after Stop halts the source's current playback.
			player.GetComponent<AudioSource>().PlayOneShot(player.GetComponent<AudioSource>().clip);
			player.GetComponent<AudioSource>().clip = music.GetComponent<musicset_fx>().music_fx[exg.cur_fx];
			GameObject.Find("screen_fx").transform.FindChild("Label").GetComponent<UILabel>().text = "FX " + exg.cur_fx.ToString();
		}
	}
	
	void Update () {
	}
}
