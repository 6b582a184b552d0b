/*
 * Runs a slide-out panel on the right edge for the object currently selected in the controller. It
 * has a small tab that stays on screen and a full-height body with the object's large render,
 * name, scrollable description, a buy button and a photo button. Start turns the divisors into
 * pixel sizes and resting places and registers for tracking events, which decide whether photos
 * are allowed. OnGUI draws the panel and opens it from the tab, Update folds it on outside touches
 * or Escape, and transition slides tab and body together.
 */
using UnityEngine;
using System.Collections;
using Vuforia;

public class InfoPanelView : MonoBehaviour, ITrackableEventHandler {

	/* Object and image references */
	public ObjectController controller;
	public string buyLink;

	/* InfoPanel enums */
	public enum InfoStatus {SHOWN, FLAG_ONLY, HIDDEN};
	public InfoStatus infoStatus;

	/* Screen divisors */
	public int infoPanelWidth = 4;
	public int infoTabHeight = 12;
	public int padding = 10;
	public float hqBackground = 5f;
	public float scroll = 4f;
	public float buttonWidth = 8f;
	public float buttonHeight = 12f;

	/* Rank */
	public int rank = 4;

	/* Text GUIStyles */
	public GUIStyle infoTabSkin;
	public GUIStyle infoPanelSkin;
	public GUISkin scrollbarSkin;
	public GUISkin style;

	// Translator

	protected Translator translator;

	/* Textures */
	public Texture buyButton;
	public Texture photoButton;
	public Texture noPhotosButton;

	/* Tutorial */

	public TutorialController tutorial;

	/* Alert */

	public string alertTitle = "Fermer l’app";
	public string alertMessage = "Veux-tu quitter l’app?";
	public string openButton = "Quitter";
	public string backButton = "Annuler";

	/* URIAlert */

	public string resellersAlertTitle = "Revendeurs";
	public string resellersAlertMessage = "Veux-tu accéder à la page des revendeurs?";
	public string resellersConfirmButton = "Accéder";
	public string resellersCancelButton = "Annuler";

	/// <summary>
	/// False until activate(true); while false, Update ignores touches and OnGUI draws nothing,
	/// though Escape is still checked.
	/// </summary>
	private bool activated;

	/* LTRect panels */
	private LTRect infoPanel;
	private LTRect infoTab;

	/* Panel status */
	private InfoStatus currentInfoStatus;

	/* Panel size and position */
	private float infoPWidth;
	private float infoTHeight;
	private float infoTWidth;
	private float bheight;
	private float bwidth;
	private bool photoEnabled;

	/* Photo and texture size */
	private float hqBGside;
	private float scrollHeight;

	/* Current object information */
	private Info general;
	private VariationHandler variations;

	/* Scroll position of text window */
	protected Vector2 scrollPosition = Vector2.zero;

	/* Positions of panel */
	protected Vector2 BODY_FLAG_POSITION;
	protected Vector2 BODY_SHOWN_POSITION;
	protected Vector2 BODY_HIDDEN_POSITION;
	protected Vector2 TAB_FLAG_POSITION;
	protected Vector2 TAB_SHOWN_POSITION;
	protected Vector2 TAB_HIDDEN_POSITION;


	void Update () {
		if(activated) {
			if(Input.touchCount > 0) {
				if(Input.GetTouch(0).phase == TouchPhase.Began) {
					Vector2 touchPos = Input.GetTouch(0).position;
					// Touch y counts from the bottom of the screen and GUI rects from the top, so
					// y is flipped before testing body and tab.
					touchPos.y = Screen.height - touchPos.y;
					if(!infoPanel.rect.Contains(touchPos)) {
						if(!infoTab.rect.Contains(touchPos)) {
							transition(InfoStatus.FLAG_ONLY);
							if(tutorial.tutorialMode() && tutorial.activeStep() == 5) {
								tutorial.endTutorial();
							}
						}
					}
				}
			}
			if(currentInfoStatus == InfoStatus.SHOWN) {
				// While open, a finger drag scrolls the description by three times its vertical
				// movement, so a 10 px drag shifts scrollPosition.y by 30.
				if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Moved)
	            {
	                scrollPosition.y += Input.touches[0].deltaPosition.y * 3.0f;
	            }
			}
		}

		/* Quit application on double return button press */

		if(Input.GetKeyDown(KeyCode.Escape)) {
			// Escape takes two presses. The first folds an open panel back to its tab; the second,
			// with the panel already folded, asks to quit through a native Android alert. A hidden
			// panel, or any other rank being current, ignores it.
			if(controller.getCurrentRank() == rank) {
				if(currentInfoStatus == InfoStatus.SHOWN) {
					transition(InfoStatus.FLAG_ONLY);
					if(tutorial.tutorialMode() && tutorial.activeStep() == 5) {
						tutorial.endTutorial();
					}
				} else if(currentInfoStatus == InfoStatus.FLAG_ONLY) {
					AndroidJavaClass activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				    AndroidJavaObject objActivity = activityClass.GetStatic<AndroidJavaObject>("currentActivity");
				    AndroidJavaClass alertClass = new AndroidJavaClass("com.dranebex.utilities.AlertHelper");
				    
				    // Android dialogs must be built on the activity's UI thread rather than
				    // Unity's, so the AlertHelper call is posted there with runOnUiThread.
				    objActivity.Call("runOnUiThread",new AndroidJavaRunnable(() =>
				    	{
				    		alertClass.CallStatic("closeAppAlert", objActivity, alertTitle, alertMessage, openButton, backButton);
				    	}
				    ));
				}
			}
		}
	}

	void Start () {
		// Each text field's inspector value is used as a lookup key and replaced by its
		// translation.
		translator = GameObject.Find("Translator").GetComponent<Translator>();

		buyLink = translator.getTranslation(buyLink, "text");

		alertTitle = translator.getTranslation(alertTitle, "text");
		alertMessage = translator.getTranslation(alertMessage, "text");
		openButton = translator.getTranslation(openButton, "text");
		backButton = translator.getTranslation(backButton, "text");

		resellersAlertTitle = translator.getTranslation(resellersAlertTitle, "text");
		resellersAlertMessage = translator.getTranslation(resellersAlertMessage, "text");
		resellersConfirmButton = translator.getTranslation(resellersConfirmButton, "text");
		resellersCancelButton = translator.getTranslation(resellersCancelButton, "text");

		/* Set the InfoPanel to the initial status */

		currentInfoStatus = infoStatus;

		/* Initialize divisor-based variables */

		infoPWidth = Screen.width/infoPanelWidth;
		// infoPanelWidth and infoTabHeight are ints, so both divisions truncate: a 1366 px wide
		// screen with divisor 4 gives a 341 px body, and a 720 px high screen with divisor 12
		// gives a 60 px tab that is 69 px wide.
		infoTHeight = Screen.height/infoTabHeight;
		infoTWidth = infoTHeight*1.15f;
		hqBGside = Screen.width/hqBackground;
		scrollHeight = Screen.height/scroll;
		bheight = Screen.height/buttonHeight;
		bwidth = Screen.width/buttonWidth;

		/* Initialize positions */

		BODY_SHOWN_POSITION = new Vector2(Screen.width - infoPWidth, 0);
		// The body rests at the right edge minus its width when shown, just past the right edge
		// when folded, and a further tab width out when hidden; the tab sits directly left of the
		// body in each case. On a 1080×720 screen the body is at x 810, 1080 or 1149 and the tab
		// at 741, 1011 or 1080.
		BODY_FLAG_POSITION = new Vector2(Screen.width, 0);
		BODY_HIDDEN_POSITION = new Vector2(Screen.width + infoTWidth, 0);
		TAB_SHOWN_POSITION = new Vector2(Screen.width - infoPWidth - infoTWidth, padding);
		TAB_FLAG_POSITION = new Vector2(Screen.width - infoTWidth, padding);
		TAB_HIDDEN_POSITION = new Vector2(Screen.width, padding);

		// The rectangles start on the place matching infoStatus, so the first transition slides
		// between the same points the constants describe.
		switch(infoStatus) {
			case InfoStatus.SHOWN:
				infoPanel = new LTRect(Screen.width - infoPWidth, 0, infoPWidth, Screen.height);
				infoTab = new LTRect(Screen.width - infoPWidth - infoTWidth, padding, infoTWidth, infoTHeight);
				break;
			case InfoStatus.FLAG_ONLY:
				infoPanel = new LTRect(Screen.width, 0, infoPWidth, Screen.height);
				infoTab = new LTRect(Screen.width - infoTWidth, padding, infoTWidth, infoTHeight);
				break;
			case InfoStatus.HIDDEN:
				infoPanel = new LTRect(Screen.width + infoTWidth, 0, infoPWidth, Screen.height);
				infoTab = new LTRect(Screen.width, padding, infoTWidth, infoTHeight);
				break;
		}
		ImageTargetBehaviour trackable = GameObject.Find("ImageTarget").GetComponent<ImageTargetBehaviour>();
		trackable.RegisterTrackableEventHandler(this);

		/* Resize each of the font sizes */
		infoTabSkin.fontSize = ResizeFont(infoTabSkin.fontSize);
		infoPanelSkin.fontSize = ResizeFont(infoPanelSkin.fontSize);
	}

	void OnGUI () {
		if(activated) {
			/* Show the info panel in any case */

			if (GUI.Button(infoTab.rect, string.Empty, infoTabSkin)) {
				// Opening from the tab claims this panel's rank in the controller, which lets
				// Escape act on the panel, and moves tutorial step 4 on to 5.
				transition(InfoStatus.SHOWN);
				controller.setRank(rank);
				if(tutorial.tutorialMode() && tutorial.activeStep() == 4) {
					tutorial.enableStep(4,false);
					tutorial.enableStep(5,true);
					Debug.Log("Step: " + tutorial.activeStep());
				}
			}

			GUI.skin = style;
			GUILayout.BeginArea(infoPanel.rect, infoPanelSkin);
			GUILayout.BeginVertical();
			GUILayout.FlexibleSpace();

			// Both are fetched on each GUI pass so the panel follows whichever object the
			// controller holds; without a handler only the empty body is drawn.
			variations = controller.getCurrentHandler();
			general = controller.getCurrentInfo();
			if(variations != null) {
				/* Custom button texture and text with shadow has to be done on a per GUI basis */

				/* HiQ Background */

				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				GUILayout.Box(variations.getCurrent().highRender, infoPanelSkin, GUILayout.Width(hqBGside), GUILayout.Height(hqBGside));
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();
				GUILayout.FlexibleSpace();

				/* Name */

				GUILayout.Label(general.shownName.ToUpper(), infoPanelSkin);

				/* Description */

				GUI.skin = scrollbarSkin;
				// scrollbarSkin is active only for this call, so the scrollbar uses it while the
				// description label goes back to style.
				scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Height(scrollHeight));
				GUI.skin = style;
				GUILayout.Label(general.description, infoPanelSkin);
				GUILayout.EndScrollView();
				GUILayout.FlexibleSpace();

				/* Buttons */

				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				if(GUILayout.Button(buyButton, GUILayout.Height(bheight), GUILayout.Width(bwidth))) {
					AndroidJavaClass activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				    AndroidJavaObject objActivity = activityClass.GetStatic<AndroidJavaObject>("currentActivity");
				    AndroidJavaClass alertClass = new AndroidJavaClass("com.dranebex.utilities.AlertHelper");
				    
				    objActivity.Call("runOnUiThread",new AndroidJavaRunnable(() =>
				    	{
				    		alertClass.CallStatic("openURLAlert", objActivity, buyLink, resellersAlertTitle, resellersAlertMessage, resellersConfirmButton, resellersCancelButton);
				    	}
				    ));
				}
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();

				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				
				// Photos need the target tracked; otherwise a look-alike button is drawn and its
				// press is ignored.
				if(photoEnabled) {
					if(GUILayout.Button(photoButton, GUILayout.Height(bheight), GUILayout.Width(bwidth))) {
						Camera.main.GetComponent<Screenshot>().TakeScreenshot();
					}
				} else {
					GUILayout.Button(noPhotosButton, GUILayout.Height(bheight), GUILayout.Width(bwidth));
				}

				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();
			}
			GUILayout.FlexibleSpace();
			GUILayout.EndVertical();
			GUILayout.EndArea();
		}
	}

	/*	This method animates the deployment and deactivation of the infopanel
	 */
	private void transition(InfoStatus status) {
		Hashtable args = new Hashtable();
		args.Add("ease", LeanTweenType.easeInOutExpo);
		switch(status) {
			case InfoStatus.SHOWN:
				LeanTween.move(infoTab, TAB_SHOWN_POSITION, 1f, args);
				LeanTween.move(infoPanel, BODY_SHOWN_POSITION, 1f, args);
				// Shown and hidden are recorded at once. Folding sets currentInfoStatus only when
				// the body's tween completes, so for that second the panel still counts as shown:
				// dragging keeps scrolling and Escape folds it again.
				setInfoStatus(status);
				break;
			case InfoStatus.FLAG_ONLY:
				LeanTween.move(infoTab, TAB_FLAG_POSITION, 1f, args);
				args.Add("onComplete", "setInfoStatus");
				args.Add("onCompleteTarget", this.gameObject);
				args.Add("onCompleteParam", status);
				LeanTween.move(infoPanel, BODY_FLAG_POSITION, 1f, args);
				break;
			case InfoStatus.HIDDEN:
				LeanTween.move(infoTab, TAB_HIDDEN_POSITION, 1f, args);
				LeanTween.move(infoPanel, BODY_HIDDEN_POSITION, 1f, args);
				setInfoStatus(status);
				break;
		}
	}

	/*	This method activates the InfoPanel
	 */
	public void activate(bool status) {
		// Activating folds the panel to its tab rather than opening it. Deactivating clears
		// activated first, so OnGUI stops drawing straight away while the hide tween runs.
		activated = status;
		if(status) {
			transition(InfoStatus.FLAG_ONLY);
		} else {
			transition(InfoStatus.HIDDEN);
		}
	}

	/*	This method sets whether the InfoPanel is shown, flagonly or hidden
	 */
	public void setInfoStatus(InfoStatus status) {
		currentInfoStatus = status;
	}

	/*	This is a trackable event handler, instantiated for each model view.
	 *	It checks for previous and new status (tracking, lost of tracking...) to
	 *	enable or disable the photo button.
	 */
	public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus) {
		// Detected, tracked and extended-tracked states allow photos; any other state, including a
		// lost target, disables them.
		if(newStatus == TrackableBehaviour.Status.TRACKED ||
	       newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED ||
	       newStatus == TrackableBehaviour.Status.DETECTED) {
			photoEnabled = true;
		} else {
			photoEnabled = false;
		}
	}

	/* Resize the font for each of the canvass (so that it is proportional to the screen height) */
	private int ResizeFont(int fontSize) {
		// Scales against a 720 px reference height and truncates, so size 24 on a 1080 px high
		// screen becomes 36 and size 15 becomes 22.
		float vscale = Screen.height/720f;
		return (int)(fontSize*vscale);
	}
}
