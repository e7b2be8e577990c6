/*
 * Switches a bank of loop players between two clip sets on each click, loading each clip into the
 * objects named loop1, loop2 and so on, and shows the loaded set number after the button label.
 */
using UnityEngine;

public class change_loop : MonoBehaviour {
	public GameObject music_loop;

	// Use this for initialization
	void Start () {
		transform.FindChild ("icon").GetComponent<UILabel> ().text = transform.FindChild ("label").GetComponent<UILabel> ().text + " " + exg.cur_loop;
	}

	void OnClick () {
		if (exg.cur_loop == 0) {
			// Index i maps to the object named loop(i+1), and each one is switched off so none
			// keeps playing the old clip.
			for(int i = 0;i < music_loop.GetComponent<musicset_loop>().music_loop1.Length;i++)
			{
				GameObject.Find("loop" + (i + 1)).GetComponent<AudioSource>().clip = music_loop.GetComponent<musicset_loop>().music_loop1[i]; 
				GameObject.Find("loop" + (i + 1)).GetComponent<play_loop>().disable();
			}
			// The label is built before cur_loop changes: from 0 it shows 1 and cur_loop becomes
			// 1, and the next click shows 2 and returns to 0.
			transform.FindChild ("icon").GetComponent<UILabel> ().text = transform.FindChild ("label").GetComponent<UILabel> ().text + " " + (exg.cur_loop + 1);	
			exg.cur_loop = 1;
		} else if (exg.cur_loop == 1) {
			for (int i = 0; i < music_loop.GetComponent<musicset_loop> ().music_loop2.Length; i++) {
				GameObject.Find ("loop" + (i + 1)).GetComponent<AudioSource> ().clip = music_loop.GetComponent<musicset_loop> ().music_loop2 [i]; 
					GameObject.Find ("loop" + (i + 1)).GetComponent<play_loop> ().disable();
			}
			transform.FindChild ("icon").GetComponent<UILabel> ().text = transform.FindChild ("label").GetComponent<UILabel> ().text + " " + (exg.cur_loop + 1);	
			exg.cur_loop = 0;
		}

	}
	// Update is called once per frame
	void Update () {
	
	}
}
