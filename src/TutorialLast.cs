/*
 * A tutorial view that repeats TutorialView's layout in its own Start, then draws two
 * icon-and-text rows in the text box in place of the single label. Sizes are scaled from a
 * 2048x1536 reference screen. The row texts come from the "tutorial_step_5" and "tutorial_step_6"
 * translations.
 */
using UnityEngine;

public class TutorialLast : TutorialView
{
	public Texture2D resellersTexture;
	public Texture2D photosTexture;

	public float photosHeight;
	public float photosWidth;
	public float resellersHeight;
	public float resellersWidth;
	public string resellersText;
	public string photosText;

	// Use this for initialization
	private void Start ()
	{
		translator = GameObject.Find ("Translator").GetComponent<Translator> ();
		// Translations store line breaks as a literal backslash-n, which is turned into a real
		// newline here.
		text = translator.getTranslation ("tutorial_"+ gameObject.name.ToLower (), "text").Replace("\\n", "\n");
		resellersText = translator.getTranslation ("tutorial_step_5", "text").Replace("\\n", "\n");
		photosText = translator.getTranslation ("tutorial_step_6", "text").Replace("\\n", "\n");
		textStyle.fontSize = Screen.height / 30;

		// A zero divisor places the image at the screen edge instead of dividing by zero.
		x = widthDivisor == 0 ? 0 : (Screen.width / widthDivisor);
		y = heightDivisor == 0 ? 0 : (Screen.height / heightDivisor);
		// A width of 0 means full screen; otherwise it is scaled from the 2048 px reference, so
		// 512 becomes 256 on a 1024 px wide screen.
		width = width == 0 ? Screen.width : width * Screen.width / 2048;
		height = height == 0 ? Screen.height : height * Screen.height / 1536;
		textWidth = Screen.width / textWidthDivisor;
		textHeight = Screen.height / textHeightDivisor;

		rect = new Rect (x, y, width, height);
		// The text box sits left of the image and is vertically centred on its top edge, unlike
		// the base class, which aligns its top with y.
		textBox = new Rect (x - textWidth, y - textHeight / 2, textWidth, textHeight);
		
		// Icon sizes are scaled with the same 2048x1536 reference as the image.
		photosHeight = photosHeight * Screen.height / 1536;
		photosWidth = photosWidth * Screen.width / 2048;
		
		resellersHeight = resellersHeight * Screen.height / 1536;
		resellersWidth = resellersWidth * Screen.width / 2048;
	}

	private void OnGUI()
	{
		GUI.depth = depth;
		GUI.DrawTexture (rect, texture, scaleMode, true);

		GUILayout.BeginArea (textBox);
		GUILayout.BeginVertical ();
		GUILayout.BeginHorizontal ();
		GUILayout.Label (resellersTexture, GUILayout.Width(resellersWidth), GUILayout.Height(resellersHeight));
		GUILayout.Label (resellersText.Replace("\\n", "\n"), textStyle);
		GUILayout.EndHorizontal ();
		GUILayout.BeginHorizontal ();
		GUILayout.Label (photosTexture, GUILayout.Width(photosWidth), GUILayout.Height (photosHeight));
		GUILayout.Label (photosText.Replace("\\n", "\n"), textStyle);
		GUILayout.EndHorizontal ();
		GUILayout.EndVertical ();
		GUILayout.EndArea ();
		
	}
}
