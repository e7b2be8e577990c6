/*
 * Drives one deck's transport buttons against a playlist stored as the children of audiogrid, each
 * child holding an AudioSource clip and a Label. OnClick acts on func: play seeks to the position
 * slider's fraction of the clip and starts it, pause pauses, next and prev step the shared index
 * with wrap-around and start that clip, and repeat and autonext flip flags. For play and pause
 * buttons, Update treats a clip as finished in its last 0.1 s. It then moves on within the deck,
 * or, under autonext, passes playback to the other deck through toggle. The current entry's label
 * is whitened, and the title label on tabloid shows the clip name.
 */
using UnityEngine;


/// <summary>
/// Shared by every deck control; func picks the role. The object in play holds the shared state
/// (single, repeat, autonext, can_handover, toggle) that all buttons of a deck read and write.
/// </summary>
public class buttom : MonoBehaviour {
	
	public UISprite target;
	public string playSprite;
	public string pauseSprite;
	public GameObject audiogrid;
	public GameObject play;
	/// <summary>
	/// Read through play: while true, this deck may hand playback to the other deck once its clip
	/// ends.
	/// </summary>
	bool can_handover = true;
	public GameObject tabloid;
	public string func;
	public string player;
	public string control;
	public bool repeat;
	public bool autonext;
	bool toggle;
	/// <summary>
	/// Index of the deck's current clip among audiogrid's children; buttons read and write the copy
	/// on play, and nextsingle and prevsingle keep it from 0 to childCount-1.
	/// </summary>
	public int single;

	
	void nextsingle()
	{
		// Wraps forward: with 4 clips, index 3 goes back to 0.
		if (play.GetComponent<buttom>().single < audiogrid.transform.childCount - 1)
		play.GetComponent<buttom>().single++;
		else
		play.GetComponent<buttom>().single = 0;
	}
	void prevsingle()
	{
		// Wraps backward: from 0 it jumps to the last child, which is 3 with 4 clips.
		if (play.GetComponent<buttom>().single > 0)
		play.GetComponent<buttom>().single--;
		else
		play.GetComponent<buttom>().single = audiogrid.transform.childCount - 1;
	}
	
	void Start () { 
		// Resets the shared index to 0, then play and pause buttons load the first playlist clip
		// into their player, so a first click has a clip to play.
		play.GetComponent<buttom>().single = 0;
		if (func == "play" || func == "pause")
		GameObject.Find(player).GetComponent<AudioSource>().clip =  audiogrid.transform.GetChild(play.GetComponent<buttom>().single).GetComponent<AudioSource>().clip;
	}
	

	void bbb()
	{
		
	}
	void nextplayer()
	{
		// Only the objects named play_left and play_right hand over. Each branch raises the other
		// deck's toggle so that deck's Update starts its next clip. It also re-arms that deck's
		// can_handover and returns this button to its play state.
		if  (gameObject.transform.name == "play_left" & play.GetComponent<buttom>().can_handover)
		{
			GameObject.Find("play_right").GetComponent<buttom>().toggle = true;
			GameObject.Find("play_left").GetComponent<buttom>().toggle = false;
			
			GameObject.Find("play_right").GetComponent<buttom>().can_handover = true;
			// Flipping can_handover stops this deck from handing over again every frame while its
			// finished clip stays near the end.
			play.GetComponent<buttom>().can_handover = !play.GetComponent<buttom>().can_handover;
			func = "play";
			SetSprite(playSprite);
			
		}
		else if (gameObject.transform.name == "play_right" & play.GetComponent<buttom>().can_handover)
		{
			GameObject.Find("play_right").GetComponent<buttom>().toggle = false;
			GameObject.Find("play_left").GetComponent<buttom>().toggle = true;
			
			GameObject.Find("play_left").GetComponent<buttom>().can_handover = true; 
			play.GetComponent<buttom>().can_handover = !play.GetComponent<buttom>().can_handover;
			func = "play";
			SetSprite(playSprite);

		}

	}
	
	void Update () {
		
		if (func == "play" || func == "pause")
		{
			if (play.GetComponent<buttom>().autonext == true)
			{
				// Toggle is raised by the other deck's handover. The deck then advances, or keeps
				// its index when repeat is on, and plays from the start.
				if (toggle == true)
				{
					// The old entry is blackened before the index moves, and the new entry is
					// whitened after.
					audiogrid.transform.GetChild(play.GetComponent<buttom>().single).FindChild("Label").GetComponent<UILabel>().color = new Color(0, 0, 0);
					if (!play.GetComponent<buttom>().repeat)
					nextsingle();
					GameObject.Find(player).GetComponent<AudioSource>().clip = audiogrid.transform.GetChild(play.GetComponent<buttom>().single).GetComponent<AudioSource>().clip;
					GameObject.Find(player).GetComponent<AudioSource>().time = 0;
					GameObject.Find(player).GetComponent<AudioSource>().Play();
					audiogrid.transform.GetChild(play.GetComponent<buttom>().single).FindChild("Label").GetComponent<UILabel>().color = new Color(255, 255, 255);
					
					tabloid.transform.FindChild("title").GetComponent<UILabel>().text = GameObject.Find(player).GetComponent<AudioSource>().clip.name;

					// Clearing toggle on play stops this restart from repeating on the next frame.
					play.GetComponent<buttom>().toggle = false;
	
					func = "pause";
					SetSprite(pauseSprite);
				}
				else
				{
					// Within the last 0.1 s of the clip, playback is passed to the other deck.
					if (GameObject.Find(player).GetComponent<AudioSource>().time >= (GameObject.Find(player).GetComponent<AudioSource>().clip.length - 0.1f))
					{
						nextplayer();
					}
				}
			}
			else if (GameObject.Find(player).GetComponent<AudioSource>().time >= (GameObject.Find(player).GetComponent<AudioSource>().clip.length - 0.1f))
			{
				
				// Without autonext, a finished clip moves to the next entry on this deck, or
				// replays the same one when repeat is on.
				audiogrid.transform.GetChild(play.GetComponent<buttom>().single).FindChild("Label").GetComponent<UILabel>().color = new Color(0, 0, 0);
				if (!play.GetComponent<buttom>().repeat)
				nextsingle();
				GameObject.Find(player).GetComponent<AudioSource>().clip = audiogrid.transform.GetChild(play.GetComponent<buttom>().single).GetComponent<AudioSource>().clip;
				GameObject.Find(player).GetComponent<AudioSource>().time = 0;
				GameObject.Find(player).GetComponent<AudioSource>().Play();
				audiogrid.transform.GetChild(play.GetComponent<buttom>().single).FindChild("Label").GetComponent<UILabel>().color = new Color(255, 255, 255);
				
				tabloid.transform.FindChild("title").GetComponent<UILabel>().text = GameObject.Find(player).GetComponent<AudioSource>().clip.name;
				
			}
			
		}


	}
	
	void OnClick () {
		if (func == "play")
		{
			// Starts at the position slider's fraction of the clip: a value of 0.25 on a 200 s
			// clip starts at 50 s.
			GameObject.Find(player).GetComponent<AudioSource>().time = ( GameObject.Find(control).GetComponent<UISlider>().value * GameObject.Find(player).GetComponent<AudioSource>().clip.length );
			GameObject.Find(player).GetComponent<AudioSource>().Play();
			audiogrid.transform.GetChild(play.GetComponent<buttom>().single).FindChild("Label").GetComponent<UILabel>().color = new Color(255, 255, 255);
			
			tabloid.transform.FindChild("title").GetComponent<UILabel>().text = GameObject.Find(player).GetComponent<AudioSource>().clip.name;
			
			func = "pause";
			SetSprite(pauseSprite);
		}
		else if (func == "pause")
		{
			GameObject.Find(player).GetComponent<AudioSource>().Pause();
			func = "play";
			SetSprite(playSprite);
		}
		else if (func == "repeat")
		{

			// The repeat flag is stored on play; this button shows playSprite when it is on and
			// pauseSprite when it is off.
			play.GetComponent<buttom>().repeat = !play.GetComponent<buttom>().repeat;
			
			if (play.GetComponent<buttom>().repeat == true)
			{
				SetSprite(playSprite);
			} 
			else
			{
				SetSprite(pauseSprite);
			}
		}
		else if (func == "next")
		{
			audiogrid.transform.GetChild(play.GetComponent<buttom>().single).FindChild("Label").GetComponent<UILabel>().color = new Color(0, 0, 0);
			nextsingle();
			GameObject.Find(player).GetComponent<AudioSource>().clip = audiogrid.transform.GetChild(play.GetComponent<buttom>().single).GetComponent<AudioSource>().clip;
			GameObject.Find(player).GetComponent<AudioSource>().time = 0;
			GameObject.Find(player).GetComponent<AudioSource>().Play();
			audiogrid.transform.GetChild(play.GetComponent<buttom>().single).FindChild("Label").GetComponent<UILabel>().color = new Color(255, 255, 255);
			
			tabloid.transform.FindChild("title").GetComponent<UILabel>().text = GameObject.Find(player).GetComponent<AudioSource>().clip.name;
			
		}
		else if (func == "prev")
		{
			
			audiogrid.transform.GetChild(play.GetComponent<buttom>().single).FindChild("Label").GetComponent<UILabel>().color = new Color(0, 0, 0);
			prevsingle();
			GameObject.Find(player).GetComponent<AudioSource>().clip = audiogrid.transform.GetChild(play.GetComponent<buttom>().single).GetComponent<AudioSource>().clip;
			GameObject.Find(player).GetComponent<AudioSource>().time = 0;
			GameObject.Find(player).GetComponent<AudioSource>().Play();
			audiogrid.transform.GetChild(play.GetComponent<buttom>().single).FindChild("Label").GetComponent<UILabel>().color = new Color(255, 255, 255);
			
			tabloid.transform.FindChild("title").GetComponent<UILabel>().text = GameObject.Find(player).GetComponent<AudioSource>().clip.name;
			
		}
		
		// This is a separate if, not part of the chain above. It flips autonext on both decks'
		// play buttons together, and the sprite follows the right deck's flag.
		if (func == "autonext")
		{
			GameObject.Find("play_right").GetComponent<buttom>().autonext = !GameObject.Find("play_right").GetComponent<buttom>().autonext;
			GameObject.Find("play_left").GetComponent<buttom>().autonext = !GameObject.Find("play_left").GetComponent<buttom>().autonext;

			if (GameObject.Find("play_right").GetComponent<buttom>().autonext == true)
			{
				SetSprite(playSprite);
			} 
			else
			{
				SetSprite(pauseSprite);
			}
		}

	}
	
	void SetSprite(string sprite)
	{
		// Leaves the sprite unchanged when there is no atlas or the atlas lacks the named sprite.
		if (target.atlas == null || target.atlas.GetSprite(sprite) == null)
		return;
		target.spriteName = sprite;
	}
}
