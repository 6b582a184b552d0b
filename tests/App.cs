using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/* Starts the app as `dotnet run --project example` does, drives it with typed commands and keeps what it prints */
public class App {
	readonly StringWriter output = new StringWriter();

	public App(bool firstStart = true, SystemLanguage language = SystemLanguage.English) {
		Console.SetOut(output);
		Application.systemLanguage = language;
		if (firstStart) {
			PlayerPrefs.DeleteAll();
			PlayerPrefs.Save();
		}
		Player.start();
	}

	/* Past the tag alert of the first start, in the main scene */
	public static App main() {
		App app = new App();
		app.run("answer negative");
		return app;
	}

	public string printed { get { return output.ToString(); } }

	public void run(params string[] commands) {
		foreach (string command in commands) {
			Player.run(command);
		}
	}

	public bool shows(string text) {
		return Host.controls.Any(c => c.text == text);
	}

	public Control find(string text) {
		return Host.controls.First(c => c.text == text);
	}

	/* Taps the centre of the control drawn with that text or texture */
	public void tap(string text) {
		Rect rect = find(text).rect;
		run(FormattableString.Invariant($"tap {rect.x + rect.width / 2} {rect.y + rect.height / 2}"));
	}
}
