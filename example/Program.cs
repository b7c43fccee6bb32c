// The example host: does the engine's part. It makes the game's first scene, reads commands from
// standard input and runs the frames (stubs/UnityEngine.cs) at 60 a second:
//   tap NAME [N]   taps the N-th button that the last frame drew with the image NAME
//   back           presses the Android back key for one frame
//   wait SECONDS   runs that long
//   quit           ends it, as do the end of input and the game's own Application.Quit
using System;
using System.Linq;
using UnityEngine;

Scenes.Menu();
(player rocket, Background background, Controls camera) level = default;
string loaded = null;
string line;
Host.Frame(1 / 60f);
Show();
while (!Host.quit && (line = Console.ReadLine()) != null) {
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) {
		continue;
	}
	var frames = 1;
	Vector3? tap = null;
	if (words[0] == "quit") {
		break;
	} else if (words[0] == "tap" && words.Length > 1) {
		var buttons = GUI.drawn.Where(d => d.button && d.image?.name == words[1]).ToList();
		var n = words.Length > 2 ? int.Parse(words[2]) : 1;
		tap = n <= buttons.Count ? buttons[n - 1].rect.center : new Vector3(-1, -1, 0);
		// One more frame shows the screen that the tap led to.
		frames = 2;
	} else if (words[0] == "back") {
		Host.key = KeyCode.Escape;
	} else if (words[0] == "wait" && words.Length > 1) {
		frames = Math.Max(1, (int)Math.Round(float.Parse(words[1]) * 60));
	} else {
		Console.WriteLine("commands: tap NAME [N], back, wait SECONDS, quit");
		continue;
	}
	for (var i = 0; i < frames && !Host.quit; i++) {
		Host.tap = tap;
		Host.Frame(1 / 60f);
		if (tap is Vector3 point) {
			if (!GUI.drawn.Any(d => d.button && d.rect.Contains(point))) {
				Console.WriteLine("the tap hit no button");
			}
			tap = null;
		}
		if (Application.loadedLevelName != loaded) {
			loaded = Application.loadedLevelName;
			Console.WriteLine("level " + loaded + " (the demo level)");
			level = Scenes.Level();
		}
	}
	Show();
}

// What the last frame drew, one label or button a line, and in a level the rocket and what is left.
void Show()
{
	foreach (var (rect, text, image, button) in GUI.drawn) {
		Console.WriteLine((button ? "button " : "label ") + (image != null ? image.name : "\"" + text.Replace("\n", " ") + "\"") + " " + rect);
	}
	if (loaded != null) {
		var rocket = level.rocket;
		Console.WriteLine($"rocket at {rocket.transform.position} velocity {rocket.rigidbody.velocity} speed {rocket.speed:0.00} scale {rocket.transform.localScale} fuel {rocket.fuel} rescued {rocket.rescued} fail {rocket.fail}");
		Console.WriteLine($"background scale {level.background.transform.localScale} pause scale {level.background.pause.transform.localScale} camera at {level.camera.transform.position}");
		Console.WriteLine("objects: " + string.Join(", ", Host.scene.Select(o => o.name)));
	}
}
