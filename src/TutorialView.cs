/*
 * Base tutorial overlay. Start translates the text keyed by "tutorial_" plus the lowercased object
 * name and converts the divisor and reference-size fields into pixel rects. OnGUI then draws the
 * texture and the label each frame.
 */
using UnityEngine;

public class TutorialView : MonoBehaviour
{
	public int depth;
	public int tutorialStep;
	public float x;
	public float y;
	public float widthDivisor;
	public float heightDivisor;
	public float width;
	public float height;
	/// <summary>
	/// The text box size is screen width / 5 by screen height / 7 unless these are changed.
	/// </summary>
	public float textWidthDivisor = 5;
	public float textHeightDivisor = 7;
	public Texture2D texture;
	public ScaleMode scaleMode;
	public GUIStyle textStyle;
	
	protected Rect rect;
	protected Rect textBox;
	protected float textWidth;
	protected float textHeight;
	protected Translator translator;
	protected string text;

	void Start ()
	{
		translator = GameObject.Find ("Translator").GetComponent<Translator> ();
		text = translator.getTranslation ("tutorial_"+ gameObject.name.ToLower (), "text").Replace("\\n", "\n");
		textStyle.fontSize = Screen.height / 30;

		x = widthDivisor == 0 ? 0 : (Screen.width / widthDivisor);
		y = heightDivisor == 0 ? 0 : (Screen.height / heightDivisor);
		// A size of 0 fills the screen; otherwise it is scaled from a 2048x1536 reference.
		width = width == 0 ? Screen.width : width * Screen.width / 2048;
		height = height == 0 ? Screen.height : height * Screen.height / 1536;
		textWidth = Screen.width / textWidthDivisor;
		textHeight = Screen.height / textHeightDivisor;

		rect = new Rect (x, y, width, height);
		// The text box is placed left of the image, with its top aligned with the image's top.
		textBox = new Rect (x - textWidth, y, textWidth, textHeight);
	}

	void OnGUI () {		
		GUI.depth = depth;
		GUI.DrawTexture (rect, texture, scaleMode, true);
		// An object named "Shade" draws only its texture, with no label.
		if(gameObject.name != "Shade"){
			GUI.Label(textBox, text, textStyle);
		}
	}
	
	public void enableStep(bool enable) {
		// Turning the component off stops Unity from calling its OnGUI, which hides the overlay.
		enabled = enable;
	}

}
