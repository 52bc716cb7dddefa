// The level menu's start: marks the levels given as reached, shows the menu, then clicks each x,y given,
// back in a new level menu after each scene it loads.
using System;
using System.Linq;
using UnityEngine;

const float frame = 0.1f;
var menu = LevelMenuScene.Load();
foreach (var level in args.Where(arg => !arg.Contains(',')))
	PlayerPrefs.SetInt("sahne" + level, 1);
// One frame runs the menu before its renderers are read, so the prefs set above take effect.
MonoBehaviour.RunFrame(frame);
// Range(2, 14) covers levels 2 to 15. Level 1 has no fields, so it is always listed as shown.
string Levels(string field, bool shown) => string.Join(" ", Enumerable.Range(2, 14).Where(level => shown ==
	((GameObject)typeof(levelMenuScript).GetField(field.Replace("N", "" + level)).GetValue(menu)).renderer.enabled));
Console.WriteLine($"levels shown: 1 {Levels("levelNobject", true)}; hidden: {Levels("levelNobject", false)}");
Console.WriteLine($"locks shown: {Levels("kilitN", true)}; hidden: {Levels("kilitN", false)}");
foreach (var click in args.Where(arg => arg.Contains(','))) {
	// A malformed number throws here, and an argument with no number after the comma leaves xy too
	// short.
	var xy = click.Split(',').Select(float.Parse).ToArray();
	// A click that loaded another scene cleared the menu, so a new one is made before the next
	// click.
	if (Application.loadedLevelName != "levelMenu") LevelMenuScene.Load();
	Console.WriteLine($"click at ({xy[0]}, {xy[1]})");
	Input.Click(xy[0], xy[1]);
	var scene = Application.loadedLevelName;
	// Frames of 0.1 s run until the scene changes, or for at most 3 s of game time, about 30
	// frames.
	for (var start = Time.time; Application.loadedLevelName == scene && Time.time - start < 3;)
		MonoBehaviour.RunFrame(frame);
	Console.WriteLine(Application.loadedLevelName == scene ? "nothing was loaded in 3 s" : $"{Application.loadedLevelName} loaded at {Time.time:0.0} s");
}
