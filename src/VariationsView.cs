using UnityEngine;
using System.Collections;

/// <summary>
/// Left and right arrow buttons at mid-height that step through the controller's product
/// variations.
/// </summary>
public class VariationsView : MonoBehaviour {
	
	private bool activated;

	/* Object reference */
	public ObjectController controller;

	/* InfoPanel Size Parameters */
	public int infoPaneWidth;
	public int infoTabWidth;
	public int infoTabHeight;
	private float shiftHeight;
	private float shiftWidth;
	public int shiftHeightDivisor = 5;
	public int shiftWidthDivisor = 20;
	public int padding = 5;

	/* Enums */
	public enum ShiftStatus {OPEN, CLOSED};
	public enum InfoStatus {OPEN, CLOSED};
	public ShiftStatus shiftStatus;
	public InfoStatus infoStatus;

	/* Skins */
	public GUIStyle leftShiftSkin;
	public GUIStyle rightShiftSkin;

	/* LTRect start/close conditions */
	private LTRect leftShift;
	private LTRect rightShift;
	private LTRect infoPane;
	private LTRect infoTag;
	private ShiftStatus currentShiftStatus;

	void Start () {
		currentShiftStatus = shiftStatus;

		// Divisors of the screen size; with the defaults a 1920x1080 screen gives 96 by 216 px
		// arrows.
		shiftHeight = Screen.height/shiftHeightDivisor;
		shiftWidth = Screen.width/shiftWidthDivisor;
		
		// CLOSED puts each arrow exactly one width off its screen edge; shift slides them between
		// these places and the OPEN ones, from wherever they are.
		switch(shiftStatus) {
			case ShiftStatus.OPEN:
				/* Left shift initialisation */
				leftShift = new LTRect(padding,
				Screen.height/2 - shiftHeight/2, shiftWidth, shiftHeight);

				/* Right shift initialisation */
				rightShift = new LTRect(Screen.width - shiftWidth - padding,
				Screen.height/2 - shiftHeight/2, shiftWidth, shiftHeight);
				break;
		
			case ShiftStatus.CLOSED:
				/* Left shift initialisation */
				leftShift = new LTRect(-shiftWidth,
				Screen.height/2 - shiftHeight/2, shiftWidth, shiftHeight);

				/* Right shift initialisation */
				rightShift = new LTRect(Screen.width,
				Screen.height/2 - shiftHeight/2, shiftWidth, shiftHeight);
				break;
		}
	}
	
	void OnGUI () {

		// Arrows are clickable only while activated, even during their slide out.
		if(activated) {
			if (GUI.Button(leftShift.rect, string.Empty, leftShiftSkin)) {
				controller.previous();
			}

			if (GUI.Button(rightShift.rect, string.Empty, rightShiftSkin)) {
				controller.next();
			}
		}
	}

	/*	This method smoothly translates the shifts to the asked state. It doesn't if the shifts
	 *	are already in the asked state
	 */
	private void shift(ShiftStatus status) {
		switch(status) {
			case ShiftStatus.OPEN:
				if(currentShiftStatus == ShiftStatus.CLOSED) {
					Hashtable args = new Hashtable();
					args.Add("ease", LeanTweenType.easeInOutExpo);
					LeanTween.move(leftShift, new Vector2(padding, leftShift.rect.y), 1f, args);
					LeanTween.move(rightShift, new Vector2(Screen.width - shiftWidth - padding, rightShift.rect.y), 1f, args);
					currentShiftStatus = status;
				}
				break;
			case ShiftStatus.CLOSED:
				if(currentShiftStatus == ShiftStatus.OPEN) {
					Hashtable args = new Hashtable();
					args.Add("ease", LeanTweenType.easeInOutExpo);
					LeanTween.move(leftShift, new Vector2(-shiftWidth, leftShift.rect.y), 1f, args);
					LeanTween.move(rightShift, new Vector2(Screen.width, rightShift.rect.y), 1f, args);
					currentShiftStatus = status;
				}
				break;
		}
	}

	/*	This method is a second-level shifter, meaning it calls the actual shifter
	 *	method with the correct target conditions.
	 */
	public void activate(bool status) {
		activated = status;
		if(status) {
			shift(ShiftStatus.OPEN);
		} else {
			shift(ShiftStatus.CLOSED);
		}
	}
}
