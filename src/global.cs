/*
 * Resets the shared exg indices at scene start and loads the first track of each playlist into the
 * left and right players.
 */
using UnityEngine;

public class global : MonoBehaviour {

	// Use this for initialization
	void Start () {
		exg.cur_left = 0;
		exg.cur_right = 0;
		exg.cur_fx = 0;
		exg.cur_skin = 0;
		exg.cur_loop = 1;
		// Both playlists come from the musicset reached through play_left's buttonv2.
		GameObject.Find ("player_left").GetComponent<AudioSource> ().clip = GameObject.Find ("play_left").GetComponent<buttonv2> ().music.GetComponent<musicset> ().playlist_left [exg.cur_left];
		GameObject.Find ("player_right").GetComponent<AudioSource> ().clip = GameObject.Find ("play_left").GetComponent<buttonv2> ().music.GetComponent<musicset> ().playlist_right [exg.cur_right];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
