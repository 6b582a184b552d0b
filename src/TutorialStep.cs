/*
 * A tutorial view placed relative to another on-screen element, with its size scaled from a
 * 2048x1536 reference.
 */
using UnityEngine;

public class TutorialStep : TutorialView
{
	public IView guiElement;
	public float xDisplacement;

	// Use this for initialization
	private void Start ()
	{
		translator = GameObject.Find ("Translator").GetComponent<Translator> ();
		text = translator.getTranslation ("tutorial_" + gameObject.name.ToLower (), "text").Replace("\\n", "\n");
		textStyle.fontSize = Screen.height / 30;
		
		height = height * Screen.height / 1536;
		width = width * Screen.width / 2048;
		
		// The element's view values are used as screen divisors, giving its left edge plus half
		// its width.
		x = (Screen.width / guiElement.view.x) + (Screen.width / guiElement.view.widthDivisor / 2);
		// The image sits directly above the element's top edge.
		y = (Screen.height / guiElement.view.y) - height;
		// An xDisplacement of 0 means no shift and avoids dividing by zero.
		if (xDisplacement != 0) {
			x = x + (Screen.width / xDisplacement);        
		}	
		textWidth = Screen.width / textWidthDivisor;
		textHeight = Screen.height / textHeightDivisor;
		
		rect = new Rect (x, y, width, height);
		// The text box sits directly above the image.
		textBox = new Rect (x, y - textHeight, textWidth, textHeight);
	}
}
