/*
 * Cycles the shared skin index through three skins on each click, swapping both vinyl sprites and
 * the background texture, and shows the 1-based skin number after the button label.
 */
using UnityEngine;

public class change_skin : MonoBehaviour {
	public UISprite vinil1;
	public UISprite vinil2;
	public Texture back1,back2,back3;
	// Use this for initialization
	void Start () {
		transform.FindChild ("icon").GetComponent<UILabel> ().text = transform.FindChild ("label").GetComponent<UILabel> ().text + " " + (exg.cur_skin + 1);		
	}
	
	void OnClick () {
		exg.cur_skin++;
		// Wraps after 2, so a click on skin 2 goes to 0 and loads vinil-1, vinil-2 and back1,
		// labelled 1.
		if (exg.cur_skin == 3)
			exg.cur_skin = 0;
		if (exg.cur_skin == 0) {
			SetSprite(vinil1,"vinil-1");
			SetSprite(vinil2,"vinil-2");
			GameObject.Find("background").GetComponent<UITexture>().mainTexture = back1;
		} else if (exg.cur_skin == 1) {
			SetSprite(vinil1,"vinil-3");
			SetSprite(vinil2,"vinil-4");
			GameObject.Find("background").GetComponent<UITexture>().mainTexture = back2;
		} else if (exg.cur_skin == 2) {
			SetSprite(vinil1,"vinil-5");
			SetSprite(vinil2,"vinil-6");
			GameObject.Find("background").GetComponent<UITexture>().mainTexture = back3;
		}
		transform.FindChild ("icon").GetComponent<UILabel> ().text = transform.FindChild ("label").GetComponent<UILabel> ().text + " " + (exg.cur_skin + 1);		
	}
	// Update is called once per frame
	void Update () {
		
	}

	private void SetSprite(UISprite target,string sprite)
	{
		// Keeps the current sprite when there is no atlas or the atlas lacks the named sprite.
		if (target.atlas == null || target.atlas.GetSprite(sprite) == null)
		{ return; }
		target.spriteName = sprite;
	}
}
