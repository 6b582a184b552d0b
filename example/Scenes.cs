// The host's part: Unity's editor builds the app's two scenes from the scripts and the values set in its
// inspector. Here they are built in code, with blank placeholder textures, and registered with the stand-in player.
using System.Collections.Generic;
using UnityEngine;
using Vuforia;

public static class Scenes {

	public static void register() {
		// The order sets the scene numbers: startup becomes scene 0 and main scene 1, the number
		// LoadingScene.level is given below.
		Host.scenes.Add(startup);
		Host.scenes.Add(main);
	}

	static Texture2D texture(string name) {
		// Only the name is set. The tests find drawn elements by these names, so renaming a
		// texture here breaks them.
		return new Texture2D { name = name };
	}

	static T add<T>(string name, GameObject parent = null) where T : Component, new() {
		GameObject go = new GameObject(name);
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		return go.AddComponent<T>();
	}

	/* Scene 0: the tag alert on the very first start, then the switch to the main scene */
	static void startup() {
		add<Translator>("Translator");
		TutorialAlert alert = add<TutorialAlert>("TutorialAlert");
		// Level 1 is the main scene, the second one registered.
		alert.gameObject.AddComponent<LoadingScene>().level = 1;
		// These are Translator keys, not shown text: download_title appears as the dialog title.
		// The open-URL button takes tag_no, which is the positive answer.
		alert.alertTitle = "download_title";
		alert.alertMessage = "tag_text";
		alert.openURLButton = "tag_no";
		alert.continueToAppButton = "tag_yes";
		alert.URL = "tag_url";
	}

	/* Scene 1: the image target with the products, the menu, the panels and the tutorial */
	static void main() {
		add<Translator>("Translator");
		add<Camera>("Main Camera").gameObject.AddComponent<Screenshot>();

		// The controller sits on the image target, and placed products become its children. The
		// tests look it up by this name.
		ObjectController controller = add<ImageTargetBehaviour>("ImageTarget").gameObject.AddComponent<ObjectController>();
		// Order counts. getObjects returns products in this order. The arrows step through the
		// colours in the order given and wrap, so left from Black gives Bordeaux.
		controller.objects.Add(product("Algol", "Pellet", "Black", "Ivory", "Bordeaux"));
		controller.objects.Add(product("Globus", "Wood", "Red", "White"));

		TutorialController tutorial = add<TutorialController>("Tutorial");

		GameObject menu = new GameObject("Menu");
		Background background = add<Background>("Background", menu);
		menuView(background, controller, 1.5f, 3, 11, 3.27f);
		background.tutorial = tutorial;
		Categories categories = add<Categories>("Categories", menu);
		menuView(categories, controller, 1.2f, 6, 10, 7.2f);
		categories.tutorial = tutorial;
		categories.scrollbarHeight = 20;
		categories.subcatview = add<ViewsController>("Colours", menu);
		Subcategories colours = categories.subcatview.gameObject.AddComponent<Subcategories>();
		menuView(colours, controller, 1.5f, 6, 10, 3.27f);
		// This must follow menuView, which sets every view to SHOWN. The colours row starts hidden
		// until a product is chosen.
		colours.view.position = IGUIElement.Position.HIDDEN;
		colours.view.fadeDelay = 0.5f;
		colours.tutorial = tutorial;
		colours.scrollbarHeight = 20;

		InfoPanelView info = add<InfoPanelView>("InfoPanel");
		controller.infoPanel = info;
		info.controller = controller;
		info.tutorial = tutorial;
		info.infoStatus = InfoPanelView.InfoStatus.HIDDEN;
		info.buyLink = "resellers_link";
		info.alertTitle = "close_title";
		info.alertMessage = "close_text";
		info.openButton = "close_yes";
		info.backButton = "close_no";
		info.resellersAlertTitle = "resellers_title";
		info.resellersAlertMessage = "resellers_text";
		info.resellersConfirmButton = "resellers_yes";
		info.resellersCancelButton = "resellers_no";
		info.buyButton = texture("buy");
		info.photoButton = texture("photo");
		info.noPhotosButton = texture("no_photo");
		info.infoTabSkin.normal.background = texture("info_tab");
		info.infoPanelSkin.fontSize = 16;
		info.scrollbarSkin = new GUISkin { name = "scrollbar" };
		info.style = new GUISkin { name = "panel" };

		VariationsView arrows = add<VariationsView>("Variations");
		controller.variationsView = arrows;
		arrows.controller = controller;
		arrows.shiftStatus = VariationsView.ShiftStatus.CLOSED;
		arrows.leftShiftSkin.normal.background = texture("arrow_left");
		arrows.rightShiftSkin.normal.background = texture("arrow_right");

		Viewfinder finder = add<Viewfinder>("Viewfinder");
		controller.viewfinder = finder;
		finder.tutorial = tutorial;
		finder.viewfinder = texture("viewfinder");
		finder.tagButton = texture("tag_button");
		finder.viewfinderScale = 3;
		finder.tagHelpText = "scope_text";
		finder.objectHelpText = "scope_choice";
		finder.tagURL = "tag_url";
		finder.dlAlertTitle = "download_title";
		finder.dlAlertMessage = "download_text";
		finder.dlConfirmButton = "download_yes";
		finder.dlCancelButton = "download_no";
		finder.helpTextStyle.fontSize = 24;

		CreditsHandler credits = add<CreditsHandler>("Credits");
		LogoHandler logo = credits.gameObject.AddComponent<LogoHandler>();
		logo.credits = credits;
		logo.logoTexture = texture("logo");
		logo.padding = 10;
		logo.logoScale = 6;
		logo.realWidthLogo = 2;
		logo.realHeightLogo = 1;
		credits.creditsBackground = texture("credits_background");
		credits.backgroundPaddingScale = 8;
		credits.backgroundScale = 1.2f;
		credits.realWidthBackground = 16;
		credits.realHeightBackground = 7;
		credits.verticalTitleWidthScale = 8;
		credits.paddingTextScale = 20;
		credits.buttonScale = 9;
		credits.realWidthButton = 2;
		credits.realHeightButton = 1;
		credits.paddingButtonScale = 64;
		credits.titleStyle.fontSize = 30;
		credits.creditsTextStyle.fontSize = 18;
		credits.creditsTitleString = "credits_title";
		credits.creditsTextString = "credits_text";
		credits.copyrightTextString = "Copyright 2015";
		credits.versionTextString = "Version 1.0";
		credits.contactUsURL = "http://www.contact.example/";
		// Stored bare; the send button is expected to open it with mailto: in front.
		credits.sendToMail = "info@mail.example";
		credits.resetTutorialAlertTitle = "tutorial_help";
		credits.resetTutorialAlertMessage = "tutorial_restart";
		credits.resetTutorialAlertPositiveButton = "tutorial_yes";
		credits.resetTutorialAlertNegativeButton = "tutorial_no";
		credits.creditsImages = new Texture2D[] { texture("credits_1"), texture("credits_2"), texture("credits_3") };
		credits.contactUsButton = texture("contact");
		credits.sendToButton = texture("send");
		credits.resetTutorialButton = texture("reset");

		TutorialView shade = step<TutorialView>("Shade", tutorial, 8, 0, 0);
		TutorialStep first = step<TutorialStep>("Step_1", tutorial, 7, 300, 200);
		first.guiElement = categories;
		TutorialStep second = step<TutorialStep>("Step_2", tutorial, 7, 300, 200);
		second.guiElement = colours;
		TutorialView third = step<TutorialView>("Step_3", tutorial, 7, 600, 400);
		third.widthDivisor = 2;
		third.heightDivisor = 3;
		TutorialView fourth = step<TutorialView>("Step_4", tutorial, 7, 400, 300);
		fourth.widthDivisor = 1.4f;
		fourth.heightDivisor = 8;
		TutorialLast last = step<TutorialLast>("Step_5", tutorial, 7, 400, 300);
		last.widthDivisor = 1.4f;
		last.heightDivisor = 1.5f;
		last.resellersTexture = texture("tutorial_resellers");
		last.photosTexture = texture("tutorial_photos");
		last.resellersWidth = last.resellersHeight = last.photosWidth = last.photosHeight = 100;
		// Array order is the tutorial's order, shade first. The tests expect the shade and Step_1
		// shown together at start.
		tutorial.steps = new GameObject[] { shade.gameObject, first.gameObject, second.gameObject, third.gameObject, fourth.gameObject, last.gameObject };
	}

	/// <summary>
	/// Shared setup of the three menu views. It sets position to SHOWN, so a caller that wants
	/// another start state sets it afterwards, as the colours row does.
	/// </summary>
	static void menuView(IView view, ObjectController controller, float y, float heightDivisor, int depth, float flagOffset) {
		view.controller = controller;
		view.view.position = IGUIElement.Position.SHOWN;
		view.view.x = 64;
		view.view.y = y;
		view.view.widthDivisor = 1.6f;
		view.view.heightDivisor = heightDivisor;
		view.view.depth = depth;
		view.view.flagOffset = flagOffset;
		view.scrollbarStyle = new GUISkin { name = "scrollbar" };
	}

	/* A step of the tutorial, inactive until the tutorial shows it */
	static T step<T>(string name, TutorialController tutorial, int depth, float width, float height) where T : TutorialView, new() {
		T view = add<T>(name, tutorial.gameObject);
		view.gameObject.SetActive(false);
		view.depth = depth;
		view.width = width;
		view.height = height;
		// The texture name is the lowered step name, e.g. Step_1 gives step_1, which the tests
		// look for.
		view.texture = texture(name.ToLower());
		view.textStyle.fontSize = 24;
		return view;
	}

	/* A product prefab, outside the scene until placed: two parts with a Renderer, and one Variation per colour */
	static GameObject product(string name, string subcategory, params string[] colours) {
		GameObject prefab = Host.prefab(name);
		Info info = prefab.AddComponent<Info>();
		info.name = name;
		info.category = "Main";
		info.subcategory = subcategory;
		info.shownName = name;
		// E.g. Algol gives algol_low, the name of the product's menu button in the tests.
		info.lowRender = texture(name.ToLower() + "_low");
		// A placed copy is expected at local height 0.1 and turned 180 degrees about y.
		info.position = new Vector3(0, 0.1f, 0);
		info.orientation = new Vector3(0, 180, 0);
		List<GameObject> parts = new List<GameObject>();
		foreach (string part in new string[] { "Body", "Door" }) {
			parts.Add(add<Renderer>(part, prefab).gameObject);
		}
		VariationHandler handler = prefab.AddComponent<VariationHandler>();
		foreach (string colour in colours) {
			Variation variation = prefab.AddComponent<Variation>();
			variation.code = colour;
			variation.highRender = texture(name.ToLower() + "_" + colour.ToLower());
			// Every variation shares this one list. Materials are added one per part in the same
			// order, Body then Door.
			variation.components = parts;
			foreach (GameObject part in parts) {
				// E.g. Algol, Body, Ivory gives algol_body_ivory.
				variation.materials.Add(new Material { name = (name + "_" + part.name + "_" + colour).ToLower() });
			}
			handler.variations.Add(variation);
		}
		return prefab;
	}
}
