using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part for the scripts in src/: builds the one scene that a scene file would
/// hold, with placeholder clips and textures, calls Start, runs frames and delivers the clicks
/// and slides that NGUI would.
/// </summary>
public static class scene {
	public const float frame_time = 0.05f;
	public static UIAtlas atlas;

	public static void load () {
		GameObject.live.Clear ();
		// Made first, so that its Start runs first, as a script execution order would set it.
		make ("global").AddComponent<global> ();
		atlas = new UIAtlas ();
		atlas.sprites.AddRange (new string[] { "play", "pause", "next", "prev", "repeat-on", "repeat-off", "autonext-on", "autonext-off",
			"loop-on", "loop-off", "menu", "player", "panel", "vinil-1", "vinil-2", "vinil-3", "vinil-4", "vinil-5", "vinil-6" });

		musicset music = make ("music").AddComponent<musicset> ();
		music.playlist_left = clips ("left track ", 30, 40, 50);
		music.playlist_right = clips ("right track ", 35, 45, 55);
		GameObject play_left = deck ("left", music.playlist_left);
		GameObject play_right = deck ("right", music.playlist_right);
		play_left.AddComponent<buttonv2> ().music = music.gameObject;
		GameObject autonext = button ("autonext", "autonext", "left", play_left, "autonext-on", "autonext-off");

		musicset_fx fx = make ("music_fx").AddComponent<musicset_fx> ();
		fx.music_fx = clips ("fx ", 1, 2, 3);
		GameObject player_fx = make ("player_fx");
		player_fx.AddComponent<AudioSource> ();
		make ("Label", make ("screen_fx")).AddComponent<UILabel> ();
		foreach (string func in new string[] { "next", "prev", "play" }) {
			button_fx pad = make ("fx_" + func).AddComponent<button_fx> ();
			pad.music = fx.gameObject;
			pad.player = player_fx;
			pad.func = func;
		}

		musicset_loop loops = make ("music_loop").AddComponent<musicset_loop> ();
		loops.music_loop1 = clips ("loop A", 4, 4, 4, 4);
		loops.music_loop2 = clips ("loop B", 8, 8, 8, 8);
		for (int i = 0; i < loops.music_loop1.Length; i++) {
			GameObject pad = make ("loop" + (i + 1));
			AudioSource source = pad.AddComponent<AudioSource> ();
			source.clip = loops.music_loop1[i];
			source.loop = true;
			pad.AddComponent<play_loop> ().target = sprite (pad, "loop-off");
		}
		labelled ("change_loop", "loops").AddComponent<change_loop> ().music_loop = loops.gameObject;

		change_skin skin = labelled ("change_skin", "skin").AddComponent<change_skin> ();
		skin.vinil1 = sprite (make ("vinil_left"), "vinil-1");
		skin.vinil2 = sprite (make ("vinil_right"), "vinil-2");
		skin.back1 = new Texture { name = "back 1" };
		skin.back2 = new Texture { name = "back 2" };
		skin.back3 = new Texture { name = "back 3" };
		make ("background").AddComponent<UITexture> ().mainTexture = skin.back1;

		GameObject crossfader = make ("crossfader");
		crossfader.AddComponent<UISlider> ().value = 0.5f;
		balance fader = crossfader.AddComponent<balance> ();
		fader.volume_left = GameObject.Find ("volume_left");
		fader.volume_right = GameObject.Find ("volume_right");
		fader.player_left = GameObject.Find ("player_left");
		fader.player_right = GameObject.Find ("player_right");

		GameObject menu = make ("menu");
		change view = menu.AddComponent<change> ();
		view.target = sprite (menu, "menu");
		view.menu = "menu";
		view.player = "player";
		GameObject panel = make ("menu_panel");
		UISprite hidden = sprite (panel, "panel");
		hidden.alpha = 0;
		hidden.depth = -1;
		view.buttons = new GameObject[] { play_left, play_right, GameObject.Find ("next_left"), GameObject.Find ("next_right"), autonext, panel };

		foreach (GameObject o in GameObject.live)
			o.SendMessage ("Start");
	}

	/// <summary>
	/// One frame: every playing source moves on by frame_time, stopping at its clip's end or
	/// wrapping round if it loops, then every script's Update runs.
	/// </summary>
	public static void frame () {
		foreach (GameObject o in GameObject.live) {
			AudioSource source = o.GetComponent<AudioSource> ();
			if (source == null || !source.isPlaying)
				continue;
			source.time += frame_time;
			if (source.time < source.clip.length)
				continue;
			if (source.loop)
				source.time -= source.clip.length;
			else {
				source.time = source.clip.length;
				source.isPlaying = false;
			}
		}
		foreach (GameObject o in GameObject.live)
			o.SendMessage ("Update");
	}

	/// <summary>
	/// Runs one line: click NAME, doubleclick NAME, slide NAME VALUE or wait SECONDS. Returns a
	/// line that says what is wrong, or null when it ran.
	/// </summary>
	public static string command (string line) {
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = word.Length > 0 ? word[0] : "";
		float number = 0;
		bool known = (verb == "click" || verb == "doubleclick" || verb == "wait") && word.Length == 2 || verb == "slide" && word.Length == 3;
		if (!known || (verb == "wait" || verb == "slide") && !float.TryParse (word[word.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			return "unknown command: " + line;
		if (verb == "wait") {
			for (int i = (int) Math.Round (number / frame_time); i > 0; i--)
				frame ();
			return null;
		}
		GameObject target = GameObject.Find (word[1]);
		if (target == null)
			return "no object named " + word[1];
		UISlider slider = target.GetComponent<UISlider> ();
		if (verb == "slide" && slider == null)
			return word[1] + " is not a slider";
		if (verb == "slide")
			slider.value = number;
		else
			target.SendMessage (verb == "click" ? "OnClick" : "OnDoubleClick");
		frame ();
		return null;
	}

	public static T find<T> (string name) where T : class {
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static string label (string name, string child) {
		return GameObject.Find (name).transform.FindChild (child).GetComponent<UILabel> ().text;
	}

	/// <summary>
	/// The numbers, from 1, of the deck's playlist rows whose label is lit (not black).
	/// </summary>
	public static string lit (string side) {
		Transform grid = GameObject.Find ("grid_" + side).transform;
		string rows = "";
		for (int i = 0; i < grid.childCount; i++)
			if (grid.GetChild (i).FindChild ("Label").GetComponent<UILabel> ().color.r > 0)
				rows += (i + 1);
		return rows;
	}

	/// <summary>
	/// A deck: its player, playlist grid, tabloid, sliders and buttons. Returns its play button.
	/// </summary>
	static GameObject deck (string side, AudioClip[] playlist) {
		make ("player_" + side).AddComponent<AudioSource> ();
		GameObject grid = make ("grid_" + side);
		foreach (AudioClip clip in playlist) {
			GameObject row = make (clip.name, grid);
			row.AddComponent<AudioSource> ().clip = clip;
			make ("Label", row).AddComponent<UILabel> ().text = clip.name;
		}
		make ("title", make ("tabloid_" + side)).AddComponent<UILabel> ();
		make ("position_" + side).AddComponent<UISlider> ();
		make ("volume_" + side).AddComponent<UISlider> ().value = 1f;
		GameObject play = button ("play_" + side, "play", side, null, "play", "pause");
		button ("next_" + side, "next", side, play, "next", "next");
		button ("prev_" + side, "prev", side, play, "prev", "prev");
		button ("repeat_" + side, "repeat", side, play, "repeat-on", "repeat-off");
		return play;
	}

	/// <summary>
	/// A deck button; play is the deck's play button, or null for the play button itself. Its
	/// sprite starts as on for play and as off for the others.
	/// </summary>
	static GameObject button (string name, string func, string side, GameObject play, string on, string off) {
		GameObject o = make (name);
		buttom b = o.AddComponent<buttom> ();
		b.func = func;
		b.play = play ?? o;
		b.player = "player_" + side;
		b.control = "position_" + side;
		b.audiogrid = GameObject.Find ("grid_" + side);
		b.tabloid = GameObject.Find ("tabloid_" + side);
		b.playSprite = on;
		b.pauseSprite = off;
		b.target = sprite (o, func == "play" ? on : off);
		return o;
	}

	static UISprite sprite (GameObject o, string name) {
		UISprite s = o.AddComponent<UISprite> ();
		s.atlas = atlas;
		s.spriteName = name;
		return s;
	}

	static GameObject labelled (string name, string label) {
		GameObject o = make (name);
		make ("label", o).AddComponent<UILabel> ().text = label;
		make ("icon", o).AddComponent<UILabel> ();
		return o;
	}

	static GameObject make (string name, GameObject parent = null) {
		GameObject o = new GameObject (name);
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	static AudioClip[] clips (string name, params float[] lengths) {
		AudioClip[] list = new AudioClip[lengths.Length];
		for (int i = 0; i < list.Length; i++)
			list[i] = new AudioClip { name = name + (i + 1), length = lengths[i] };
		return list;
	}
}
