/*
 * Draws the view as a horizontal scroll strip with one button per object the controller lists
 * under "Main", fetched again on every GUI pass. A press counts only while the controller's
 * current rank equals this view's rank. It then instantiates the object, opens the submenu under
 * the object's name and moves tutorial step 1 on to 2.
 */
using UnityEngine;
using System.Collections.Generic;

public class Categories : IView {

	/* List of GameObjects to move along */
	private List<GameObject> objects;
	
	/* View for submenu */
	public ViewsController subcatview;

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

		objects = controller.getObjects("Main");
		if(objects != null){
			foreach(GameObject go in objects) {
				// Button height is the view height minus the scrollbar, and width is the view
				// height times buttonsWidth: a 200 px view with scrollbarHeight 20 and
				// buttonsWidth 1 gives 200 px wide, 180 px high buttons.
				if(GUILayout.Button(go.GetComponent<Info>().lowRender, buttonBackground, GUILayout.Height(view.rect().height - scrollbarHeight), GUILayout.Width(view.rect().height*view.buttonsWidth))) {
					if(controller.getCurrentRank() == view.rank) {
						controller.instantiate(go);
						subcatview.pop(go.GetComponent<Info>().name);
						Debug.Log("Instantiated: " + go.GetComponent<Info>().name);
						if(tutorial.tutorialMode()) {
							tutorial.enableStep(1,false);
							tutorial.enableStep(2,true);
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
