// The start: plays the host's part for the app's scripts. It registers the two scenes with the stand-in player,
// sets a 1280x720 screen, loads scene 0 and runs one typed command a line until quit or the end of the input.
using System;
using System.Globalization;
using UnityEngine;
using Vuforia;

public static class Player {

	const string usage = "Commands: tap X Y | drag X Y DX DY | key escape | track found | track lost | answer positive | answer negative | wait S | screen | quit";

	public static void Main() {
		start();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			try {
				run(line);
			} catch (Exception) {
				Console.WriteLine(usage);
			}
		}
	}

	public static void start() {
		Host.scenes.Clear();
		Scenes.register();
		Host.quit = false;
		Screen.width = 1280;
		Screen.height = 720;
		Application.LoadLevel(0);
		Host.settle();
	}

	/* Runs one command, then the frames that it needs */
	public static void run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Func<int, float> number = i => float.Parse(words[i], CultureInfo.InvariantCulture);
		switch (words.Length == 0 ? "" : words[0]) {
			case "tap":
				Host.tap(number(1), number(2));
				break;
			case "drag":
				Host.drag(number(1), number(2), number(3), number(4));
				break;
			case "key":
				Host.key(Enum.Parse<KeyCode>(words[1], true));
				break;
			case "track":
				TrackableBehaviour.Status status = words[1] == "found" ? TrackableBehaviour.Status.TRACKED
					: words[1] == "lost" ? TrackableBehaviour.Status.NOT_FOUND : throw new FormatException();
				GameObject.Find("ImageTarget").GetComponent<TrackableBehaviour>().changeStatus(status);
				break;
			case "answer":
				if (words[1] != "positive" && words[1] != "negative") {
					throw new FormatException();
				}
				if (!AlertHelper.answer(words[1] == "positive")) {
					Console.WriteLine("No dialog is open");
				}
				break;
			case "wait":
				for (int i = 0; i < Math.Round(number(1) / Host.step); i++) {
					Host.frame();
				}
				return;
			case "screen":
				foreach (Control control in Host.controls) {
					Console.WriteLine(control);
				}
				return;
			case "quit":
				Host.quit = true;
				return;
			case "":
				return;
			default:
				Console.WriteLine(usage);
				return;
		}
		Host.settle();
	}
}
