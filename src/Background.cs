/*
 * Closes a sliding view back to its tab by broadcasting toTab through the parent's hierarchy. A
 * touch that starts outside the view's rectangle does this at once. With timer on, it also happens
 * once after timerSeconds with no touch since the last one inside the view.
 */
using UnityEngine;

public class Background : IView {
	
	private float lastTouch; // Time since last touch

	public TutorialController tutorial;

	public bool timer = true;
	public int timerSeconds = 5;

	private bool closed = true;

	void Update() {
		if(Input.touchCount > 0) {
			if(Input.GetTouch(0).phase == TouchPhase.Began) { // If touch is only on screens (button doesn't correspond)
				Debug.Log("Touch coordinates: " + Input.GetTouch(0).position);
				Vector2 touchPos = Input.GetTouch(0).position;
				// Touch y counts from the screen bottom and GUI rects from the top, so y is
				// flipped before the hit test.
				touchPos.y = Screen.height - touchPos.y;
				if(!view.rect().Contains(touchPos)) {
					transform.parent.BroadcastMessage("toTab");
					closed = true;
					if(tutorial.tutorialMode() && tutorial.activeStep() == 3) {
						tutorial.enableStep(3,false);
						tutorial.enableStep(4,true);
					}
				} else {
					lastTouch = Time.time;
					closed = false;
				}
			}
		} else if(timer) {
			if(Time.time - lastTouch > timerSeconds) {
				if(!closed) {
					closed = true;
					transform.parent.BroadcastMessage("toTab");
					Debug.Log("Closing...");
				}
			}
		}
	}

	void OnGUI() {

		/* Launch automatic debug if activated */
		if(debugMode) {
			view.initialize();
		}

		/* Begin drawing process */
		GUI.depth = view.depth;

		GUILayout.BeginArea(view.rect(), background);

		GUILayout.EndArea();
	}
}
