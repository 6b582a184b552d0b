/*
 * Activates tutorial step objects from the steps array and keeps progress in PlayerPrefs:
 * "Tutorial" exists while a run is in progress, and "FirstTimeTutorial" marks that a run has
 * finished.
 */
using UnityEngine;

public class TutorialController : MonoBehaviour
{
	public GameObject[] steps;
	private int step;

	void Start()
	{
		// Starts over from step 0 when a run was in progress or when the tutorial has never
		// finished.
		if (PlayerPrefs.HasKey("Tutorial")) {
			startTutorial ();
		} else if (!PlayerPrefs.HasKey("FirstTimeTutorial")) {
			startTutorial ();
		}
	}

	public void startTutorial() {
		PlayerPrefs.SetInt ("Tutorial", 1);
		step = 0;
		// The post-increment activates steps 0 and 1 and leaves step at 1.
		steps [step++].SetActive (true);
		steps [step].SetActive (true);
	}

	public void enableStep(int stepId, bool status) {
		// Lower ids are ignored, so progress never goes backwards; an equal id can still toggle
		// the current step.
		if (stepId >= step) {
			step = stepId;
			steps [step].SetActive (status);
			PlayerPrefs.SetInt ("Tutorial", stepId);
			PlayerPrefs.Save ();
		}
	}

	public void endTutorial() {
		step = 5;
		steps [step].SetActive (false);
		steps [0].SetActive (false);
		PlayerPrefs.SetString ("FirstTimeTutorial", "done");
		PlayerPrefs.DeleteKey ("Tutorial");
		PlayerPrefs.Save ();
		step = 0;
	}
	
	public bool tutorialMode() {
		return PlayerPrefs.HasKey ("Tutorial");
	}
	
	public int activeStep() {
		return step;
	}
}
