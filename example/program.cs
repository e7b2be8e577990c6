/*
 * The scene must be loaded before the first report, since report looks up objects by name. After
 * that, each input line is answered with one block of output: either the error text from
 * scene.command or, when the command ran, a new report built from the objects' current state.
 */
using System;
using UnityEngine;

// The start: builds the scene, then reads commands from standard input, one a line, until it
// ends, and after each prints what a person would see and hear.
scene.load ();
Console.WriteLine (report ());
string line;
// The ?? prints a fresh report only when command returns null; a rejected line prints just its
// message and leaves the scene unchanged.
while ((line = Console.ReadLine ()) != null)
	Console.WriteLine (scene.command (line) ?? report ());

static string report () {
	string text = "";
	foreach (string side in new string[] { "left", "right" }) {
		AudioSource deck = scene.find<AudioSource> ("player_" + side);
		// The lit row value is a string of row numbers from 1, such as "2" when the second
		// playlist row is lit.
		text += string.Format ("{0}: {1} at {2:0.00}s, {3}, volume {4:0.00}, button {5}, title \"{6}\", lit row {7}\n", side, deck.clip.name, deck.time,
			deck.isPlaying ? "playing" : "stopped", deck.volume, scene.find<UISprite> ("play_" + side).spriteName, scene.label ("tabloid_" + side, "title"), scene.lit (side));
	}
	AudioSource fx = scene.find<AudioSource> ("player_fx");
	text += string.Format ("fx: {0}, clip {1}, one-shot {2}\n", scene.label ("screen_fx", "Label"), fx.clip.name, fx.oneShot == null ? "none" : fx.oneShot.name);
	// Pads are named from loop1 with no gaps, so the loop stops at the first missing name; with
	// the four pads that scene.load makes, it lists loop1 to loop4.
	for (int i = 1; GameObject.Find ("loop" + i) != null; i++) {
		AudioSource pad = scene.find<AudioSource> ("loop" + i);
		text += string.Format ("loop{0}: {1}, {2}, {3}\n", i, pad.clip.name, pad.isPlaying ? "playing" : "stopped", scene.find<UISprite> ("loop" + i).spriteName);
	}
	text += string.Format ("{0}; {1}: vinyls {2} and {3}, background {4}\n", scene.label ("change_loop", "icon"), scene.label ("change_skin", "icon"),
		scene.find<UISprite> ("vinil_left").spriteName, scene.find<UISprite> ("vinil_right").spriteName, scene.find<UITexture> ("background").mainTexture.name);
	text += "view: " + scene.find<UISprite> ("menu").spriteName;
	foreach (GameObject button in scene.find<change> ("menu").buttons)
		text += string.Format (", {0} alpha {1} depth {2}", button.transform.name, button.GetComponent<UIWidget> ().alpha, button.GetComponent<UIWidget> ().depth);
	return text;
}
