using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Row of the placed product's colours, opened by Categories with the product's name; picking one applies it.
/// </summary>
public class Subcategories : IView {

	/* Tutorial */
	public TutorialController tutorial;

	public float scrollbarHeight;

	void OnGUI() {

		/* Launch automatic debug if activated */
		if(debugMode) {
			view.initialize();
		}

		/* Begin drawing process */
		GUI.depth = view.depth;

		GUILayout.BeginArea(view.rect(), background);

		GUI.skin = scrollbarStyle;
		scrollPosition = GUILayout.BeginScrollView(scrollPosition);
		GUILayout.BeginHorizontal();

		VariationHandler handler = controller.getCurrentHandler();
		if(handler != null) {
			GUILayout.Label(view.text, background);
			List<Variation> variations = handler.getVariations();
			for(int i = 0; i < variations.Count; i++) {
				if(GUILayout.Button(variations[i].code, buttonBackground, GUILayout.Height(view.rect().height - scrollbarHeight), GUILayout.Width(view.rect().height*view.buttonsWidth))) {
					// As in Categories, clicks count only while this view holds the controller's current rank.
					if(controller.getCurrentRank() == view.rank) {
						handler.applyAtIndex(i);
						if(tutorial.tutorialMode()) {
							tutorial.enableStep(2,false);
							tutorial.enableStep(3,true);
						}
					}
				}
			}
		}

		GUILayout.EndHorizontal();
		GUILayout.EndScrollView();

		GUILayout.EndArea();
	}
}
