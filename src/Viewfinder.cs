using UnityEngine;
using Vuforia;

/// <summary>
/// Draws a centred viewfinder with help text until a target is tracked and a product is selected,
/// plus a button that offers the tag download page.
/// </summary>
public class Viewfinder : MonoBehaviour, ITrackableEventHandler {

	/* Textures */

	public Texture2D viewfinder;
	public Texture2D tagButton;
	public string tagHelpText;
	public string objectHelpText;
	public string tagURL;

	/*	This value shows the proportion of the viewfinder side that the texture surrounds.
	 *	Say, for instance, that the texture has 700 px and a blank part of 100px, then this
	 *	value must be 7.
	 */
	public float viewfinderScale;

	/* Necessary styles (texts) */

	public GUIStyle helpTextStyle;
	public GUIStyle tagButtonStyle;

	/* Alert */

	public string dlAlertTitle = "Télécharge le tag";
	public string dlAlertMessage = "Veux-tu ouvrir la page web pour télécharger le tag?";
	public string dlConfirmButton = "Ouvrir";
	public string dlCancelButton = "Annuler";

	/* Tutorial */

	public TutorialController tutorial;

	/* Our square sizes */
	public float viewfinderRealSide;
	public float tagButtonRealSide;

	/* Whether to use the viewfinder */
	private bool isTrackableFound;
	private bool isProductSelected;

	/* Rects */
	private Rect viewfinderRect;
	private Rect tagButtonRect;

	/* Translator */

	private Translator translator;

	void Start () {

		translator = GameObject.Find("Translator").GetComponent<Translator>();

		dlAlertTitle = translator.getTranslation(dlAlertTitle, "text");
		dlAlertMessage = translator.getTranslation(dlAlertMessage, "text");
		dlConfirmButton = translator.getTranslation(dlConfirmButton, "text");
		dlCancelButton = translator.getTranslation(dlCancelButton, "text");
		// The stored text has literal backslash-n sequences that are turned into real line breaks
		// here.
		tagHelpText = translator.getTranslation(tagHelpText, "text").Replace("\\n", "\n").ToUpper();
		objectHelpText = translator.getTranslation(objectHelpText, "text").Replace("\\n", "\n").ToUpper();
		tagURL = translator.getTranslation(tagURL, "text");

		/* Since the texture is a cropped image, I have to calculate real coordinates for it */
		float realSide = Screen.width/viewfinderScale;

		/* Definition of rects and positions */
		viewfinderRect = new Rect((Screen.width - realSide)/2, 
								  (Screen.height - realSide)/2,
								  realSide,
								  realSide);

		/*	The following three lines (in Unity's coordinates) are:

		 *	- The corner of the x and y relative to the tag button of the viewfinder
		 *	- The side of the square that holds the tag button (149/688 for now)
		 *	- The position of the tag button in x (2*(2*sqrt(3)/2 - 2 + sqrt(3))/4 == (2-sqrt(3))/4)
		 *	to the right of the middle (from the icon makers website) and in y
		 *	(1/4 above the center)
		 */
		
		float xviewfinderCornerRight = viewfinderRect.x + realSide;
		// The tag button's side is 149/688 of the viewfinder side; its centre sits (2-sqrt 3)/4 of
		// the side left of the right edge.
		float tagButtonSide = realSide*149/688;
		float tagButtonxPos = xviewfinderCornerRight - realSide*((2-Mathf.Sqrt(3))/4);

		float txpos = tagButtonxPos - tagButtonSide/2;
		// The button's bottom edge is 5 px above the line a quarter of the side below the
		// viewfinder top.
		float ty = viewfinderRect.y + realSide/4;

		tagButtonRect = new Rect(txpos,
								ty - 5 - tagButtonSide,
				   	   			tagButtonSide,
				   	   			tagButtonSide);

		/* Register to the trackable behaviour */
		ImageTargetBehaviour trackable = GameObject.Find("ImageTarget").GetComponent<ImageTargetBehaviour>();
		trackable.RegisterTrackableEventHandler(this);

		helpTextStyle.fontSize = ResizeFont(helpTextStyle.fontSize);
	}

	void Update () {

	}

	void OnGUI () {

		/* Is the AR image recognized? If not, show the viewfinder! ALERTA!!! */
		if(!isTrackableFound || !isProductSelected) {

			// A high depth value draws this GUI behind GUI with lower depth values.
			GUI.depth = 1000;

			/* Draw the viewfinder into the view */
			GUI.DrawTexture(viewfinderRect, viewfinder, ScaleMode.ScaleToFit, true);
			
			/* Draw the help text above the viewfinder image */
			if(!isProductSelected) {
				GUI.Label(viewfinderRect, objectHelpText.Replace("\\n", "\n"), helpTextStyle);
			} else {
				GUI.Label(viewfinderRect, tagHelpText.Replace("\\n", "\n"), helpTextStyle);
			}

			/* Draw the little recognition button */
			if(GUI.Button(tagButtonRect, tagButton, tagButtonStyle)) {
				AndroidJavaClass activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			    AndroidJavaObject objActivity = activityClass.GetStatic<AndroidJavaObject>("currentActivity");
			    AndroidJavaClass alertClass = new AndroidJavaClass("com.dranebex.utilities.AlertHelper");

			    objActivity.Call("runOnUiThread",new AndroidJavaRunnable(() =>
			    	{
			    		alertClass.CallStatic("openURLAlert", objActivity, tagURL, dlAlertTitle, dlAlertMessage, dlConfirmButton, dlCancelButton);
			    	}
			    ));
			}
		}
	}


	/*	This is a trackable event handler, instantiated for each visual entity.
	 *	It checks for previous and new status (tracking, lost of tracking...) to
	 *	enable or disable the elements needed
	 */
	public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus) {
		// Finding the target moves tutorial step 3 on to step 4; losing it brings the viewfinder
		// back.
		if(newStatus == TrackableBehaviour.Status.TRACKED ||
	       newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED ||
	       newStatus == TrackableBehaviour.Status.DETECTED) {
			isTrackableFound = true;
			if(tutorial.tutorialMode() && tutorial.activeStep() == 3) {
				tutorial.enableStep(3,false);
				tutorial.enableStep(4,true);
			} 
		} else { 
			isTrackableFound = false;
		}
	}

	/*	This method is part of the trackable object being selected from the menu,
	 *	so I can disable (or enable) the viewfinder interface
	 */
	public void setProductSelected(bool selected) {
		isProductSelected = selected;
	}

	/* Resize the font for each of the canvass (so that it is proportional to the screen height) */
	private int ResizeFont(int fontSize) {
		float vscale = Screen.height/720f;
		return (int)(fontSize*vscale);
	}
}
