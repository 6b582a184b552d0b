/*
 * Drives the example app through App, which routes typed commands to Player and keeps the console
 * output, then asserts on Host.controls, the printed log and the scene under ImageTarget. Every
 * test reads and changes shared statics (Host.controls, PlayerPrefs, the console writer, the scene
 * found by GameObject.Find), so the assembly attribute in App.cs turns off parallel runs. App.main
 * passes the first-start tag alert, and a new App with firstStart false keeps PlayerPrefs, which
 * lets a test check what lasts across starts.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/* One test a job of ../shared/JOBS.md, run through the example's scenes and typed commands */
public class JobTests {

	/// <summary>
	/// Single throws unless ImageTarget has exactly one child, so each caller also asserts that a
	/// newly chosen product replaces the earlier copy rather than adding a second one.
	/// </summary>
	static Transform placed() {
		return GameObject.Find("ImageTarget").transform.Cast<Transform>().Single();
	}

	[Fact]
	public void firstStartOpensTheTagAlertAndLaterStartsGoStraightToTheMainScene() {
		App app = new App();
		Assert.Contains("Dialog: Download the tag | To use the app you need to print a tag. Do you have the tag? | positive: No, download the tag | negative: Yes, activate the app", app.printed);
		Assert.False(app.shows("algol_low"));
		app.run("answer negative");
		Assert.True(app.shows("algol_low"));
		Assert.DoesNotContain("OpenURL", app.printed);

		// PlayerPrefs is not cleared here, so the answer saved by the first start must suppress
		// the alert.
		app = new App(firstStart: false);
		Assert.DoesNotContain("Dialog", app.printed);
		Assert.True(app.shows("algol_low"));
	}

	[Fact]
	public void thePositiveAnswerToTheTagAlertAlsoOpensTheTagUrl() {
		App app = new App();
		app.run("answer positive");
		Assert.Contains("OpenURL: http://www.tags.example/", app.printed);
		Assert.True(app.shows("algol_low"));
	}

	[Fact]
	public void viewfinderAsksForTheModelThenTheTagAndOffersTheTagDownload() {
		App app = App.main();
		Assert.True(app.shows("CHOOSE\nTHE MODEL"));
		app.run("track found");
		Assert.True(app.shows("viewfinder"));
		app.tap("algol_low");
		Assert.False(app.shows("viewfinder"));
		app.run("track lost");
		Assert.True(app.shows("FRAME\nTHE TAG"));

		app.tap("tag_button");
		Assert.Contains("Dialog: Download the tag | Do you want to open the web page to download the tag? | positive: Open | negative: Cancel", app.printed);
		app.run("answer positive");
		Assert.Contains("OpenURL: http://www.tags.example/", app.printed);
	}

	[Fact]
	public void choosingAProductPlacesACopyAndOpensItsColoursPanelAndArrows() {
		App app = App.main();
		app.tap("algol_low");
		Transform product = placed();
		Assert.Equal("Algol", product.gameObject.name);
		// This is an exact float comparison, so the height must be set to 0.1f itself and not
		// computed to a nearby value.
		Assert.Equal(0.1f, product.localPosition.y);
		Assert.Equal(180, product.localEulerAngles.y);
		Assert.Equal(480, app.find("Algol").rect.y);
		Assert.True(app.shows("Bordeaux"));
		Assert.Equal(1211, app.find("info_tab").rect.x);
		Assert.Equal(5, app.find("arrow_left").rect.x);
		Assert.Contains(Host.controls, c => c.text.StartsWith("Wood pellet heating system"));

		app.tap("globus_low");
		// The second choice must leave one child, named Globus, and drop Algol's colour controls.
		Assert.Equal("Globus", placed().gameObject.name);
		Assert.True(app.shows("Globus"));
		Assert.False(app.shows("Bordeaux"));
	}

	[Fact]
	public void choosingAColourAppliesItsMaterialsToTheProductsParts() {
		App app = App.main();
		app.tap("algol_low");
		app.tap("Ivory");
		Assert.Equal(new[] { "algol_body_ivory", "algol_door_ivory" }, placed().Cast<Transform>().Select(part => part.GetComponent<Renderer>().material.name));
		GameObject prefab = GameObject.Find("ImageTarget").GetComponent<ObjectController>().objects[0];
		// The colour must change materials only on the placed copy; the prefab's parts keep a null
		// material.
		Assert.All(prefab.transform.Cast<Transform>(), part => Assert.Null(part.GetComponent<Renderer>().material));
	}

	[Fact]
	public void arrowsStepThroughTheColoursAndWrapAtBothEnds() {
		App app = App.main();
		app.tap("algol_low");
		// Stepping left, then right twice, shows algol_bordeaux, algol_black and algol_ivory in
		// turn, and the left step also recolours the body.
		app.tap("arrow_left");
		Assert.True(app.shows("algol_bordeaux"));
		Assert.Equal("algol_body_bordeaux", placed().Cast<Transform>().First().GetComponent<Renderer>().material.name);
		app.tap("arrow_right");
		Assert.True(app.shows("algol_black"));
		app.tap("arrow_right");
		Assert.True(app.shows("algol_ivory"));
	}

	[Fact]
	public void infoPanelOpensWithTheProductScrollsFoldsAndAsksToQuit() {
		App app = App.main();
		app.tap("algol_low");
		// With the info panel closed, escape must not prompt to quit.
		app.run("key escape");
		Assert.DoesNotContain("Quit the app", app.printed);
		app.tap("info_tab");
		Assert.Equal(960, app.find("algol_black").rect.x);
		Assert.True(app.shows("ALGOL"));
		float top = Host.controls.First(c => c.text.StartsWith("Wood pellet")).rect.y;
		// This drag must move the description's top by exactly 60 upward.
		app.run("drag 1100 400 0 20");
		Assert.Equal(top - 60, Host.controls.First(c => c.text.StartsWith("Wood pellet")).rect.y);
		app.run("tap 500 300");
		Assert.Equal(1211, app.find("info_tab").rect.x);

		app.tap("info_tab");
		// The first escape only folds the open panel, leaving the quit prompt for the second
		// escape.
		app.run("key escape");
		Assert.Equal(1211, app.find("info_tab").rect.x);
		Assert.DoesNotContain("Quit the app", app.printed);
		app.run("key escape", "answer positive");
		Assert.Contains("Dialog: Quit the app | Do you want to quit the app? | positive: Quit | negative: Cancel", app.printed);
		Assert.True(Host.quit);
	}

	[Fact]
	public void buyOpensTheDealersAlertAndItsPage() {
		App app = App.main();
		app.tap("algol_low");
		app.tap("info_tab");
		app.tap("buy");
		Assert.Contains("Dialog: Dealers | Do you want to enter the page where dealers are?", app.printed);
		app.run("answer positive");
		Assert.Contains("OpenURL: http://www.dealers.example/fra/revendeurs", app.printed);
	}

	[Fact]
	public void photoIsSavedOnlyWhileTheTargetIsTracked() {
		App app = App.main();
		app.tap("algol_low");
		app.tap("info_tab");
		// The target has not been found yet, so no capture may be printed.
		app.tap("no_photo");
		Assert.DoesNotContain("CaptureScreenshot", app.printed);
		app.run("track found");
		app.tap("photo");
		// Substring(19) cuts the 19 characters of "CaptureScreenshot: " (17 plus colon and space),
		// and Single requires exactly one capture. The file is deleted so that later runs start
		// without it.
		string file = app.printed.Split('\n').Single(line => line.StartsWith("CaptureScreenshot: ")).Substring(19).Trim();
		Assert.True(File.Exists(file));
		File.Delete(file);
	}

	[Fact]
	public void menuSlidesToItsTabAfterATapOutsideOrFiveIdleSecondsAndARankChangeBringsItBack() {
		App app = App.main();
		// After 4 seconds the menu is still at 600, and by 7 seconds it is at 700, so the idle
		// limit lies between them.
		app.run("tap 600 650", "wait 4");
		Assert.Equal(600, app.find("algol_low").rect.y);
		app.run("wait 3");
		Assert.Equal(700, app.find("algol_low").rect.y);
		app.tap("logo");
		Assert.Equal(600, app.find("algol_low").rect.y);
		app.run("tap 500 300");
		Assert.Equal(700, app.find("algol_low").rect.y);
		// This tap changes the rank, after which opening the info tab must bring the menu back to
		// 600.
		app.run("tap 80 710");
		app.tap("info_tab");
		Assert.Equal(600, app.find("algol_low").rect.y);
	}

	[Fact]
	public void tutorialWalksItsStepsAndEndsForGood() {
		App app = App.main();
		Assert.True(app.shows("shade") && app.shows("step_1"));
		app.tap("algol_low");
		Assert.True(app.shows("step_2") && !app.shows("step_1"));
		app.tap("Black");
		Assert.True(app.shows("step_3"));
		app.run("track found");
		// Step 4 follows finding the target and replaces step 3.
		Assert.True(app.shows("step_4") && !app.shows("step_3"));
		app.tap("info_tab");
		Assert.True(app.shows("step_5"));
		app.run("tap 500 300");
		Assert.False(app.shows("shade") || app.shows("step_5"));

		// The finished tutorial is kept in PlayerPrefs, so a later start shows no shade.
		app = new App(firstStart: false);
		Assert.False(app.shows("shade"));
	}

	[Fact]
	public void anUnfinishedTutorialRestartsAndATapOutsideTheMenuPassesStepThree() {
		App app = App.main();
		app.tap("algol_low");
		app.tap("Black");
		app.run("tap 500 300");
		Assert.True(app.shows("step_4"));

		// The tutorial reached step 4 but was not finished, so the next start begins again at step
		// 1.
		app = new App(firstStart: false);
		Assert.True(app.shows("shade") && app.shows("step_1"));
	}

	[Fact]
	public void logoFadesInTheCreditsWhoseButtonsOpenContactAndMail() {
		App app = App.main();
		app.tap("logo");
		// Comparing with NOT_FOUND makes a missing key fail here instead of being searched for as
		// a shown text.
		string creditsText = Translator.LanguageStrings.GetString("credits_text");
		Assert.NotEqual("NOT_FOUND", creditsText);
		foreach (string text in new[] { "credits_background", "CREDITS", creditsText, "Copyright 2015", "Version 1.0", "credits_1, credits_2, credits_3" }) {
			Assert.True(app.shows(text), text);
		}
		app.tap("contact");
		Assert.Contains("OpenURL: http://www.contact.example/", app.printed);
		app.tap("send");
		Assert.Contains("OpenURL: mailto:info@mail.example", app.printed);
		app.run("key escape");
		Assert.False(app.shows("credits_background"));
		// After escape closes the credits, tapping a product must place it again.
		app.tap("algol_low");
		Assert.Contains("Instantiated: Algol", app.printed);

		app.tap("logo");
		app.run("tap 1200 650");
		Assert.False(app.shows("credits_background"));
	}

	[Fact]
	public void resettingTheTutorialClearsTheSettingsAndStartsOver() {
		App app = App.main();
		app.tap("logo");
		app.tap("reset");
		Assert.Contains("Dialog: Help | Do you want to play the tutorial again? | positive: Yes, play it | negative: No, thank you", app.printed);
		app.run("answer positive");
		// Splitting on the alert text gives one more piece than there are matches, so 2 means the
		// alert appeared once at start and once more after the reset.
		Assert.Equal(2, app.printed.Split("Dialog: Download the tag").Length - 1);
		app.run("answer negative");
		Assert.True(app.shows("shade") && app.shows("step_1"));
	}

	[Fact]
	public void textsComeInTheSystemLanguageAndAMissingKeyIsNotFound() {
		App app = new App(language: SystemLanguage.French);
		Assert.Contains("Pour utiliser l’app il faut imprimer ine image (tag). As-tu le tag?", app.printed);
		app.run("answer negative");
		Assert.True(app.shows("CHOISIS LE\nPRODUIT"));
		Assert.True(app.shows("1. D’abord, choisis le produit"));

		app = new App(language: SystemLanguage.German);
		app.run("answer negative");
		Assert.True(app.shows("PRODUKT\nWÄHLEN"));
		// German lacks tutorial_shade, so the lookup prints a not-found message with the key.
		Assert.Contains("CHIAVE NON TROVATA: tutorial_shade", app.printed);
	}

	[Fact]
	public void getObjectsFindsTheProductsThatMatchTheKeyword() {
		App.main();
		ObjectController controller = GameObject.Find("ImageTarget").GetComponent<ObjectController>();
		// An empty keyword returns every product in order. "MAIN" matching both shows case is
		// ignored, and "pellet" matching Algol shows the search reaches beyond the name.
		Assert.Equal(new[] { "Algol", "Globus" }, controller.getObjects("").Select(go => go.name));
		Assert.Equal(new[] { "Algol", "Globus" }, controller.getObjects("MAIN").Select(go => go.name));
		Assert.Equal(new[] { "Globus" }, controller.getObjects("glo").Select(go => go.name));
		Assert.Equal(new[] { "Algol" }, controller.getObjects("pellet").Select(go => go.name));
		Assert.Empty(controller.getObjects("steel"));
	}
}
