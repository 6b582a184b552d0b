/*
 * Shows a credits panel whose size and position are worked out once in Start from the screen size,
 * with a vertical title strip, credit text, images and three buttons. Show and Hide tween the
 * panel rect's alpha with LeanTween. The isActive flag gates both Update, which closes the panel
 * on Escape or a touch outside it, and OnGUI, which draws it. The reset button opens a native
 * Android alert that reports back to nativeResetTutorialAlertReturned by object and method name. A
 * "POSITIVE" answer, or the resetTutorial flag at startup, wipes all PlayerPrefs and reloads scene
 * 0.
 */
using UnityEngine;
using System.Collections;

public class CreditsHandler : MonoBehaviour
{
	public int depth = 9;
	/** ESTE VALOR DETERMINA EL TAMAÑO AL CUAL EL FONDO SE QUEDARA DENTRO DE LA PANTALLA
	 * POR EJEMPLO 8 QUIERE DECIR UN PADDING DE 1 OCTAVO DE LA ALTURA DE LA PANTALLA(1/8 = 0.125)
	 */
	public float backgroundPaddingScale;
	/// <summary>
	/// Pixel size of the background art, used only for its aspect ratio when the panel height is
	/// derived from its width.
	/// </summary>
	public float realWidthBackground;
	public float realHeightBackground;
	//ESTA VARIABLE DETERMINA EL TAMAÑO DEL FONDO(CUANTO MENOR SEA, MAS GRANDE, ES UN DIVIDENDO), 
	//POR EJEMPLO 1 SERA EL RESULTADO DE DIVIDIR EL ANCHO DE LA PANTALLA ENTRE 1
	public float backgroundScale;
	/// <summary>
	/// Divisor of the panel width that gives the width of the left strip holding the rotated title,
	/// for example 853 / 6 ≈ 142 px.
	/// </summary>
	public float verticalTitleWidthScale;
	/// <summary>
	/// Divisor of the panel width for the padding around the credit text; 0 means no padding.
	/// </summary>
	public float paddingTextScale;
	
	public string creditsTitleString;
	public string creditsTextString;
	public string copyrightTextString;
	public string versionTextString;
	public string contactUsURL;
	public string sendToMail;
	
	public string resetTutorialAlertTitle;
	public string resetTutorialAlertMessage;
	public string resetTutorialAlertPositiveButton;
	public string resetTutorialAlertNegativeButton;
	
	public Texture2D creditsBackground;
	
	public GUIStyle titleStyle;
	public GUIStyle creditsTextStyle;
	public GUIStyle creditsImageStyle;
	public GUIStyle buttonsStyle;
	
	public Texture2D[] creditsImages;
	
	/// <summary>
	/// Divisor of the screen height for button height; the width follows from realWidthButton /
	/// realHeightButton.
	/// </summary>
	public float buttonScale;
	public float realWidthButton;
	public float realHeightButton;
	/// <summary>
	/// Divisor of the screen width that gives the gap between the send-to and contact-us buttons.
	/// </summary>
	public float paddingButtonScale;
	
	public Texture2D sendToButton;
	public Texture2D contactUsButton;
	public Texture2D resetTutorialButton;
	
	public bool resetTutorial;
	
	/// <summary>
	/// Gates drawing and input; Hide clears it only after its fade tween completes.
	/// </summary>
	private bool isActive;
	private LTRect creditsRect;
	private LTRect sendToButtonRect;
	private LTRect contactUsButtonRect;
	private LTRect resetTutorialButtonRect;
	private ObjectController controller;
	/// <summary>
	/// Cached in Start and passed to the native alert so the answer can be routed back to this
	/// object.
	/// </summary>
	private string gameObjectName;
	private Translator translator;

	/// <summary>
	/// Must match the callback method's name exactly, since it is passed as a string.
	/// </summary>
	private string nativeMethodCallback = "nativeResetTutorialAlertReturned";

	private void Start()
	{
		translator = GameObject.Find ("Translator").GetComponent<Translator> ();
		gameObjectName = gameObject.name;
		controller = GameObject.Find("ImageTarget").GetComponent<ObjectController>();
		// Example at 1280x720 with backgroundPaddingScale 8, backgroundScale 1.5 and a 1024x512
		// background: padding is 90, width is 853.3 and height is 426.7, so the panel sits at (90,
		// 90).
		float background_padding = Screen.height / backgroundPaddingScale;
		float background_width = Screen.width / backgroundScale;
		float background_height = (background_width * realHeightBackground) / realWidthBackground;
		creditsRect = new LTRect (background_padding, background_padding, background_width, background_height);
		
		float creditsButtonHeight = Screen.height / buttonScale;
		float creditsButtonWidth = (creditsButtonHeight * realWidthButton) / realHeightButton;
		float creditsButtonPadding = Screen.width / paddingButtonScale;
		// The contact button is right-aligned inside the panel, inset by the title strip width.
		// Its top is one third of a button height above the panel bottom, so two thirds of it hang
		// below the panel.
		contactUsButtonRect = new LTRect(creditsRect.rect.x + creditsRect.rect.width - creditsButtonWidth - (creditsRect.rect.width / verticalTitleWidthScale), creditsRect.rect.y + creditsRect.rect.height - creditsButtonHeight / 3, creditsButtonWidth, creditsButtonHeight);
		// The send-to button is placed to the left of the contact button, separated by the padding
		// gap, and shares its y and size.
		sendToButtonRect = new LTRect(contactUsButtonRect.rect.x - creditsButtonPadding - creditsButtonWidth, contactUsButtonRect.rect.y, contactUsButtonRect.rect.width, contactUsButtonRect.rect.height);
		// The reset button sits just right of the title strip, on the same row as the other two
		// buttons.
		resetTutorialButtonRect = new LTRect(creditsRect.rect.x + (creditsRect.rect.width / verticalTitleWidthScale), contactUsButtonRect.rect.y, creditsButtonWidth, creditsButtonHeight);
		
		// Scales font sizes from a 720 px reference height; for example, 24 becomes 36 on a 1080
		// px screen.
		titleStyle.fontSize = ResizeFont(titleStyle.fontSize);
		creditsTextStyle.fontSize = ResizeFont(creditsTextStyle.fontSize);
		// Takes the alpha to 0 at startup, so the first Show fades in from transparent.
		LeanTween.alpha (creditsRect, 0.0f, 0.1f, new Hashtable ());
		
		creditsTitleString = translator.getTranslation(creditsTitleString, "text");
		creditsTextString = translator.getTranslation(creditsTextString, "text");
		resetTutorialAlertTitle = translator.getTranslation(resetTutorialAlertTitle, "text");
		resetTutorialAlertMessage = translator.getTranslation(resetTutorialAlertMessage, "text");
		resetTutorialAlertPositiveButton = translator.getTranslation(resetTutorialAlertPositiveButton, "text");
		resetTutorialAlertNegativeButton = translator.getTranslation(resetTutorialAlertNegativeButton, "text");

		if (resetTutorial) {
			// Takes the same path as a positive alert answer without showing the alert.
			nativeResetTutorialAlertReturned("POSITIVE");
		}
	}

	private void Update()
	{
		if (isActive) {
			// Handle native touch events
			if (Input.touchCount > 0) {
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					Vector2 fingerPos = Input.GetTouch(0).position;
					// Touch positions start at the bottom-left and GUI rects at the top-left, so y
					// is flipped before the hit test.
					fingerPos.y = Screen.height - fingerPos.y;

					// Only a touch that begins outside the panel and both link buttons closes it.
					if (!creditsRect.rect.Contains(fingerPos) && !sendToButtonRect.rect.Contains(fingerPos) && !contactUsButtonRect.rect.Contains(fingerPos)){
						Hide ();
					}
				}
			}
			// Escape is also the key Unity reports for the Android back button.
			if(Input.GetKeyDown(KeyCode.Escape)) {
				Hide();
			}
		}
	}

	private void OnGUI()
	{
		if (isActive) {
			GUI.depth = depth;
			GUI.DrawTexture (creditsRect.rect, creditsBackground);
			GUILayout.BeginArea (creditsRect.rect);
			GUILayout.BeginHorizontal ();
				
			// The pivot is the centre of the title strip. Rotating by 270 draws the title reading
			// bottom to top, and the later +90 completes 360 and restores the GUI matrix for the
			// rest of the panel.
			Vector2 creditsTitleRotationCenter = new Vector2 (creditsRect.rect.x + (creditsRect.rect.width / (verticalTitleWidthScale * 2)), creditsRect.rect.height / 2); 
			GUIUtility.RotateAroundPivot (270, creditsTitleRotationCenter);
			// Inside the rotated frame, width and height swap, so the area is the panel's height
			// long and the strip's width tall.
			GUILayout.BeginArea (new Rect (0, 0, creditsRect.rect.height, creditsRect.rect.width / verticalTitleWidthScale));
			GUILayout.BeginVertical ();
			GUILayout.FlexibleSpace ();
			GUILayout.BeginHorizontal ();
			// Two flexible spaces before the label and one after place it two thirds of the way
			// along the free space.
			GUILayout.FlexibleSpace ();
			GUILayout.FlexibleSpace ();
			GUILayout.Label (creditsTitleString.ToUpper (), titleStyle);
			GUILayout.FlexibleSpace ();
			GUILayout.EndHorizontal ();
			GUILayout.FlexibleSpace ();
			GUILayout.FlexibleSpace();
			GUILayout.EndVertical ();
			GUILayout.EndArea (); 
			GUIUtility.RotateAroundPivot (90, creditsTitleRotationCenter);
				
			// The check avoids dividing by 0; for example, a width of 853 with a scale of 20 gives
			// about 42.7 px of padding.
			float textPadding = paddingTextScale != 0 ? creditsRect.rect.width / paddingTextScale : 0;
			// The text area starts right of the title strip and is inset by the padding on its
			// left, top and bottom.
			GUILayout.BeginArea (new Rect ((creditsRect.rect.width / verticalTitleWidthScale) + textPadding, textPadding, creditsRect.rect.width - (creditsRect.rect.width / verticalTitleWidthScale) - textPadding, creditsRect.rect.height - (textPadding * 2)));
			GUILayout.BeginVertical ();
			GUILayout.FlexibleSpace ();
			GUILayout.FlexibleSpace ();
			GUILayout.Label (creditsTextString, creditsTextStyle);
			GUILayout.FlexibleSpace ();
			GUILayout.Label (copyrightTextString, creditsTextStyle);
			GUILayout.FlexibleSpace ();
			GUILayout.Label (versionTextString, creditsTextStyle);
			GUILayout.FlexibleSpace ();
			// Lays the images out three per row; the selection passed in is always 0 and the
			// returned value is discarded.
			GUILayout.SelectionGrid (0, creditsImages, 3, creditsImageStyle);
			GUILayout.FlexibleSpace ();
			GUILayout.EndVertical ();
			GUILayout.EndArea ();
			
			GUILayout.EndHorizontal ();
			GUILayout.EndArea ();
			
			if (GUI.Button (contactUsButtonRect.rect, contactUsButton, buttonsStyle)) {
				Application.OpenURL (contactUsURL);
			}
			if (GUI.Button (sendToButtonRect.rect, sendToButton, buttonsStyle)) {
				// The mailto: scheme asks the platform to open a mail composer for that address.
				Application.OpenURL ("mailto:" + sendToMail);
			}
			if (GUI.Button (resetTutorialButtonRect.rect, resetTutorialButton, buttonsStyle)) {
				triggerResetTutorialAlert ();
			}
		}
	}
	
	public void Show()
	{
		if (!isActive) {
			// Sets the flag before fading in so the panel is drawn from the first frame of the
			// tween.
			setActive(true);
			Hashtable ht = new Hashtable ();
			ht.Add ("setEase", LeanTweenType.easeOutExpo);
			LeanTween.alpha(creditsRect, 1.0f, 0.7f, ht); 
		}
	}
	
	public void Hide()
	{
		if (isActive) {
			Hashtable ht = new Hashtable ();
			// Clearing isActive is deferred to the tween's completion message, which calls
			// setActive(false) on this game object, so the panel keeps drawing and taking input
			// for the 0.7 s fade.
			ht.Add ("onComplete", "setActive");
			ht.Add ("onCompleteTarget", this.gameObject);
			ht.Add ("onCompleteParam", false);
			ht.Add ("setEase", LeanTweenType.easeOutExpo);
			
			LeanTween.alpha (creditsRect, 0.0f, 0.7f, ht); 
			// Resets the controller rank; LogoHandler sets its own rank when it opens the panel.
			controller.setRank (0);
		}
	}
	
	private void setActive(bool active)
	{
		isActive = active;
	}
	
	/* vvvvvvvvvvvvvvvvvvvvv NATIVE INTERFACE vvvvvvvvvvvvvvvvvvvvvvvvvvvv */
	
	private void nativeResetTutorialAlertReturned(string val){
		// Any answer other than "POSITIVE" does nothing.
		if (val == "POSITIVE"){
			// Erasing every key, including the tutorial ones, makes TutorialController start the
			// tutorial again after scene 0 reloads.
			PlayerPrefs.DeleteAll();
			PlayerPrefs.Save ();
			Application.LoadLevel (0);
		}
	}

	/* vvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvv */
	
	private int ResizeFont(int fontSize)
	{
		float fontSizeScale = Screen.height / 720f;
		return (int)(fontSize * fontSizeScale); 
	}

	private void triggerResetTutorialAlert(){
		string alertClassPath = "com.dranebex.utilities.AlertHelper";
		
		AndroidJavaClass activityClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject objActivity = activityClass.GetStatic<AndroidJavaObject> ("currentActivity");
		AndroidJavaClass alertClass = new AndroidJavaClass (alertClassPath);
		
		// The Java alert must be created on the Android UI thread, so the call is posted with
		// runOnUiThread.
		objActivity.Call ("runOnUiThread", new AndroidJavaRunnable (() => {
			alertClass.CallStatic ("openAlertWithCallback", objActivity, resetTutorialAlertTitle, resetTutorialAlertMessage, resetTutorialAlertPositiveButton, resetTutorialAlertNegativeButton, 
			                  gameObjectName, nativeMethodCallback);
		}));
	}
}
