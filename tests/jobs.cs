/*
 * Each test builds its state only through scene.command, then checks sources, sprites and labels.
 * run fails the test at the first line that command rejects, because a rejected line returns a
 * message rather than null.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, each on a fresh scene driven through the example's own commands. The scene
/// and exg are static, so these stay in one class and run one at a time.
/// </summary>
public class jobs {
	public jobs () {
		scene.load ();
	}

	static void run (params string[] lines) {
		foreach (string line in lines)
			Assert.Null (scene.command (line));
	}

	static AudioSource player (string name) {
		return scene.find<AudioSource> (name);
	}

	static string sprite (string name) {
		return scene.find<UISprite> (name).spriteName;
	}

	[Fact]
	public void start_loads_each_deck_and_the_first_labels () {
		Assert.Equal ("left track 1", player ("player_left").clip.name);
		Assert.Equal ("right track 1", player ("player_right").clip.name);
		Assert.Equal ("FX 0", scene.label ("screen_fx", "Label"));
		Assert.Equal ("loops 1", scene.label ("change_loop", "icon"));
		Assert.Equal ("skin 1", scene.label ("change_skin", "icon"));
	}

	[Fact]
	public void play_starts_at_the_position_slider_and_pause_stops () {
		run ("slide position_left 0.5", "click play_left");
		Assert.True (player ("player_left").isPlaying);
		// The 15 is half of the 30-second first left track. Command then runs one frame after the
		// click, which adds frame_time.
		Assert.Equal (15 + scene.frame_time, player ("player_left").time, 3);
		Assert.Equal ("pause", sprite ("play_left"));
		Assert.Equal ("left track 1", scene.label ("tabloid_left", "title"));
		run ("click play_left");
		Assert.False (player ("player_left").isPlaying);
		Assert.Equal ("play", sprite ("play_left"));
	}

	[Fact]
	public void next_and_previous_wrap_both_ways () {
		string[] steps = { "prev_left", "next_left", "next_left" };
		// Left prev from track 1 wraps to 3, next wraps 3 back to 1, and then goes on to 2. lit
		// returns the row number as a string.
		string[] rows = { "3", "1", "2" };
		for (int i = 0; i < steps.Length; i++) {
			run ("click " + steps[i]);
			Assert.Equal ("left track " + rows[i], player ("player_left").clip.name);
			Assert.Equal ("left track " + rows[i], scene.label ("tabloid_left", "title"));
			Assert.Equal (rows[i], scene.lit ("left"));
		}
	}

	[Fact]
	public void a_track_end_goes_on_to_the_next_or_with_repeat_the_same () {
		// Waiting 30 seconds runs Math.Round(30 / 0.05) = 600 frames, which reaches the end of the
		// 30-second first track.
		run ("click play_left", "wait 30");
		Assert.Equal ("left track 2", player ("player_left").clip.name);
		Assert.True (player ("player_left").isPlaying);
		Assert.Equal ("2", scene.lit ("left"));
		// Track 2 is 40 s long and has already started, so 40 more seconds cross its end. With
		// repeat on, the same clip restarts, which leaves its time under one second.
		run ("click repeat_left", "wait 40");
		Assert.Equal ("repeat-on", sprite ("repeat_left"));
		Assert.Equal ("left track 2", player ("player_left").clip.name);
		Assert.True (player ("player_left").time < 1);
	}

	[Fact]
	public void autonext_hands_over_to_the_other_deck_and_back () {
		run ("click autonext");
		Assert.True (scene.find<buttom> ("play_left").autonext && scene.find<buttom> ("play_right").autonext);
		// Left track 1 ends after 30 s and the right deck takes over on track 2. That track is 45
		// s long, so the next wait of 45 hands play back to the left deck.
		run ("click play_left", "wait 30");
		Assert.False (player ("player_left").isPlaying);
		Assert.True (player ("player_right").isPlaying);
		Assert.Equal ("right track 2", player ("player_right").clip.name);
		run ("wait 45");
		Assert.True (player ("player_left").isPlaying);
		Assert.Equal ("left track 2", player ("player_left").clip.name);
	}

	[Fact]
	public void crossfader_lowers_the_deck_it_moves_away_from () {
		run ("slide volume_left 0.8", "slide volume_right 0.6");
		// crossfader, then the left and right volumes of each branch; the centre leaves both.
		float[,] cases = { { 0.25f, 0.8f, 0.3f }, { 0.5f, 0.8f, 0.6f }, { 0.75f, 0.4f, 0.6f } };
		// At 0.25 the right volume 0.6 is halved to 0.3, and at 0.75 the left volume 0.8 is halved
		// to 0.4.
		for (int i = 0; i < cases.GetLength (0); i++) {
			run ("slide crossfader " + cases[i, 0].ToString (System.Globalization.CultureInfo.InvariantCulture));
			Assert.Equal (cases[i, 1], player ("player_left").volume, 3);
			Assert.Equal (cases[i, 2], player ("player_right").volume, 3);
		}
		// The last case left the left volume at 0.4; resetting the crossfader to 0.5 must bring it
		// back to 0.8.
		run ("doubleclick crossfader");
		Assert.Equal (0.5f, scene.find<UISlider> ("crossfader").value);
		Assert.Equal (0.8, player ("player_left").volume, 3);
	}

	[Fact]
	public void fx_pad_wraps_both_ways_and_plays_the_chosen_clip_once () {
		// The label shows a 0-based index over three effects, so prev from 0 wraps to 2. Clip
		// names count from 1, so index 1 plays "fx 2".
		run ("click fx_prev");
		Assert.Equal ("FX 2", scene.label ("screen_fx", "Label"));
		run ("click fx_next");
		Assert.Equal ("FX 0", scene.label ("screen_fx", "Label"));
		run ("click fx_next", "click fx_play");
		Assert.Equal ("FX 1", scene.label ("screen_fx", "Label"));
		Assert.Equal ("fx 2", player ("player_fx").oneShot.name);
	}

	[Fact]
	public void loop_pad_starts_and_stops () {
		run ("click loop1");
		Assert.True (player ("loop1").isPlaying);
		Assert.Equal ("loop-on", sprite ("loop1"));
		run ("click loop1");
		Assert.False (player ("loop1").isPlaying);
		Assert.Equal ("loop-off", sprite ("loop1"));
	}

	[Fact]
	public void loop_sets_swap_and_stop_the_pads () {
		run ("click loop4", "click change_loop");
		Assert.Equal ("loop B4", player ("loop4").clip.name);
		Assert.False (player ("loop4").isPlaying);
		Assert.Equal ("loop-off", sprite ("loop4"));
		Assert.Equal ("loops 2", scene.label ("change_loop", "icon"));
		// After the swap a pad that was on is off, so one click starts the new set's clip.
		run ("click loop4");
		Assert.True (player ("loop4").isPlaying);
		Assert.Equal ("loop-on", sprite ("loop4"));
		run ("click change_loop");
		Assert.Equal ("loop A4", player ("loop4").clip.name);
		Assert.Equal ("loops 1", scene.label ("change_loop", "icon"));
	}

	[Fact]
	public void skins_cycle_with_their_vinyls_and_background () {
		// Skin n shows vinil-(2n-1) and vinil-2n; for example, skin 3 shows vinil-5 and vinil-6.
		// The order 2, 3, 1 checks the wrap back to the first skin.
		foreach (int skin in new int[] { 2, 3, 1 }) {
			run ("click change_skin");
			Assert.Equal ("skin " + skin, scene.label ("change_skin", "icon"));
			Assert.Equal ("vinil-" + (2 * skin - 1), sprite ("vinil_left"));
			Assert.Equal ("vinil-" + (2 * skin), sprite ("vinil_right"));
			Assert.Equal ("back " + skin, scene.find<UITexture> ("background").mainTexture.name);
		}
	}

	[Fact]
	public void view_toggle_hides_the_buttons_and_shows_the_last () {
		GameObject[] buttons = scene.find<change> ("menu").buttons;
		foreach (bool hidden in new bool[] { true, false }) {
			run ("click menu");
			Assert.Equal (hidden ? "player" : "menu", sprite ("menu"));
			for (int i = 0; i < buttons.Length; i++) {
				// When the view is hidden, only the last button (the panel) is shown; otherwise
				// all buttons except the panel are shown. Shown widgets have alpha 1 and depth 0,
				// hidden ones alpha 0 and depth -1.
				bool shown = (i == buttons.Length - 1) == hidden;
				Assert.Equal (shown ? 1 : 0, buttons[i].GetComponent<UIWidget> ().alpha);
				Assert.Equal (shown ? 0 : -1, buttons[i].GetComponent<UIWidget> ().depth);
			}
		}
	}

	[Fact]
	public void a_sprite_the_atlas_lacks_leaves_each_icon_as_it_was () {
		// With the atlas empty, GetSprite returns null for every name. The clicks still run, and
		// every checked sprite keeps its starting name.
		scene.atlas.sprites.Clear ();
		run ("click play_left", "click loop1", "click change_skin", "click menu");
		Assert.Equal ("play", sprite ("play_left"));
		Assert.Equal ("loop-off", sprite ("loop1"));
		Assert.Equal ("vinil-1", sprite ("vinil_left"));
		Assert.Equal ("menu", sprite ("menu"));
	}
}
