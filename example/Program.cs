// The start: loads scene 0 and reads one command a line from standard input, doing the engine's part
// (mouse, touches, keys and time) for each. All that the scripts and the engine log goes to standard
// output as it happens.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Scenes.Register must run before Engine.Load, which looks the level up by index in
	/// Engine.levels. The first Frame then runs Start for scene 0's scripts before any command is
	/// read.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Engine.Load(0);
		Engine.Frame();
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
		{
			Do(line);
		}
	}

	/// <summary>Runs one command, as typed at the start.</summary>
	public static void Do(string line)
	{
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string command = words.FirstOrDefault(), rest = words.Length > 1 ? words[1] : "";
		// Each word of the rest is read as an invariant float, and a word that is not a number
		// becomes NaN, which the guards below test for. For instance, "kick 320 240" gives [320,
		// 240] and "axis Horizontal 0.5" gives [NaN, 0.5].
		float[] numbers = rest.Split(' ').Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
		// The rest is also looked up as an object, first by GameObject.Find and then by exact name
		// over every object of the loaded level.
		GameObject target = GameObject.Find(rest) ?? Engine.objects.FirstOrDefault(o => o.name == rest);
		switch (command)
		{
			case null:
				return;
			case "click" when target != null && target.activeInHierarchy:
				// The mouse comes over the object and is released on it.
				Engine.Send(target, "OnMouseEnter");
				Engine.Send(target, "OnMouseUp");
				Engine.Send(target, "OnMouseExit");
				Engine.Frame();
				return;
			case "tap" when target != null && target.GetComponent<GUITexture>() != null:
				Rect r = target.GetComponent<GUITexture>().GetScreenRect();
				// The touch lands on the centre of the picture's screen rectangle: a rectangle at
				// 10, 100 of 140 by 70 gives (80, 135). Began and Ended each get a frame of their
				// own.
				var point = new Vector2(r.x + r.width / 2f, r.y + r.height / 2f);
				Engine.Touch(point, TouchPhase.Began);
				Engine.Frame();
				Engine.Touch(point, TouchPhase.Ended);
				Engine.Frame();
				return;
			case "kick" when numbers.Length == 2 && !numbers.Contains(float.NaN) && GameObject.Find("soccer_ball") != null:
				// Pressed on the ball, released at the screen point.
				Engine.MouseAt(Camera.main.WorldToScreenPoint(GameObject.Find("soccer_ball").transform.position));
				Engine.MouseButton(true);
				Engine.Frame();
				Engine.MouseAt(new Vector3(numbers[0], numbers[1], 0f));
				Engine.MouseButton(false);
				Engine.Frame();
				return;
			case "key" when rest == "escape":
				Engine.KeyUp(KeyCode.Escape);
				Engine.Frame();
				return;
			case "platform" when rest == "android" || rest == "desktop":
				Application.platform = rest == "android" ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
				return;
			case "axis" when numbers.Length == 2 && !float.IsNaN(numbers[1]):
				Engine.Axis(rest.Split(' ')[0], numbers[1]);
				return;
			// NaN fails this test, so only a number of zero or more gets here. Run turns it into
			// whole frames of 0.02 s, so "wait 1" runs 50 frames and "wait 0.005" runs none.
			case "wait" when numbers.Length == 1 && numbers[0] >= 0f:
				Engine.Run(numbers[0]);
				return;
			case "show" when target != null:
				Show(target);
				return;
			case "gui":
				// Frame clears GUI.drawn at its start, so this lists only what OnGUI drew in the
				// last frame.
				Console.WriteLine(string.Join(", ", GUI.drawn.Select(d => $"{d.image.name} at x {d.position.x}, y {d.position.y}, width {d.position.width}, height {d.position.height}")));
				return;
			case "prefs":
				Console.WriteLine(string.Join(", ", new[] { "playerteam", "oppentsteam", "sound", "Music", "is_tounament_match", "best_score1", "best_score2", "best_score3" }
					.Where(PlayerPrefs.HasKey).Select(k => k + " " + PlayerPrefs.GetInt(k))));
				return;
			// A click, tap or show whose guard above failed ends here. Either no object was found,
			// or for click it is inactive, or for tap it has no GUITexture.
			case "click":
			case "tap":
			case "show":
				Console.WriteLine("no such object here: " + rest);
				return;
			default:
				Console.WriteLine("unknown command: " + line.Trim());
				return;
		}
	}

	static void Show(GameObject o)
	{
		string text = o.name + ": active " + o.activeInHierarchy + ", position " + o.transform.position + ", rotation " + o.transform.eulerAngles;
		GUITexture gui = o.GetComponent<GUITexture>();
		if (gui != null)
		{
			Rect r = gui.GetScreenRect();
			// For a GUI picture this shows the centre of its screen rectangle, the same point that
			// tap touches. Other objects are projected by the main camera, and the z of that point
			// is the depth in front of it.
			text += ", screen (" + (r.x + r.width / 2f) + ", " + (r.y + r.height / 2f) + "), texture " + gui.texture.name;
		}
		else if (Camera.main != null)
		{
			text += ", screen " + Camera.main.WorldToScreenPoint(o.transform.position);
		}
		if (o.GetComponent<GUIText>() != null)
		{
			text += ", text \"" + o.GetComponent<GUIText>().text + "\"";
		}
		var clips = (o.GetComponent<UnityEngine.Animation>()?.Cast<AnimationState>().Where(s => s.enabled).Select(s => s.name) ?? Enumerable.Empty<string>()).ToList();
		AudioSource audio = o.GetComponent<AudioSource>();
		if (audio != null)
		{
			clips.AddRange(audio.oneShots.Select(s => s.clip.name).Concat(audio.isPlaying ? new[] { audio.clip.name } : new string[0]));
		}
		Console.WriteLine(text + ", playing [" + string.Join(", ", clips) + "]");
	}
}
