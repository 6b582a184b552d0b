/*
 * Places and slides one GUI element whose sizes and offsets are all divisors of the screen size.
 * initialize turns them into pixels, fixes three resting points (shown, folded to a flag lower
 * down, hidden further down) and puts the animated rectangle on the one named by position.
 * transition tweens that rectangle and keeps currentPosition in step. A move to SHOWN is recorded
 * at once, while HIDDEN and FLAG_ONLY are recorded only when the tween calls updatePosition on the
 * view's object, so render() stays true until a slide away has ended.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class IGUIElement 

{
	public enum Position {FLAG_ONLY, SHOWN, HIDDEN}

	public Position position;

	public float x;
	public float y;

	public float heightDivisor = 5f;
	public float widthDivisor = 1f;

	public float flagOffset = 15f;
	public float hiddenOffset = 1f;

	public int rank;

	public int depth;

	public float fadeDelay;

	public float buttonsWidth = 1;

	public string text = "Teemo";

	public IView view;

	protected float hintBoxHeight;
	protected float hintBoxWidth;

	protected LTRect LTrect;

	protected Position currentPosition;
	protected Position nextPosition;

	protected float buttonWidth;

	private float height;
	private float width;
	private float xpos;
	private float ypos;
	private float foff;
	private float hoff;

	protected Vector2 FLAG_POSITION;
	protected Vector2 SHOWN_POSITION;
	protected Vector2 HIDDEN_POSITION;

	public IGUIElement() {
		initialize();
	}

	public void initialize() {
		currentPosition = position;
		nextPosition = position;

		height = Screen.height/heightDivisor;
		width = Screen.width/widthDivisor;
		
		// A zero divisor means the screen edge itself rather than a division by zero; for example,
		// x 4 on a 1080 px wide screen puts the element at 270.
		xpos = x == 0 ? 0 : Screen.width/x;
		ypos = y == 0 ? 0 : Screen.height/y;

		hintBoxHeight = height;

		buttonWidth = height*buttonsWidth;

		foff = Screen.height/flagOffset;
		// The default hiddenOffset of 1 drops the element a full screen height, off screen, while
		// flagOffset 15 drops it only 48 px on a 720 px high screen.
		hoff = Screen.height/hiddenOffset;

		SHOWN_POSITION = new Vector2(xpos, ypos);
		FLAG_POSITION = new Vector2(xpos, ypos + foff);
		HIDDEN_POSITION = new Vector2(xpos, ypos + hoff);

		switch(position) {
			case Position.HIDDEN:
				LTrect = new LTRect(xpos, ypos + hoff, width, height);
				break;

			case Position.SHOWN:
				LTrect = new LTRect(xpos, ypos, width, height);
				break;

			case Position.FLAG_ONLY:
				LTrect = new LTRect(xpos, ypos + foff, width, height);
				break;
	
		}
	}

	public void transition(Position newposition) {
		Hashtable args = new Hashtable();
		Hashtable unsetargs = new Hashtable();
		Position pendingPosition = nextPosition;
		nextPosition = newposition;

		args.Add("ease", LeanTweenType.easeOutQuad);
		unsetargs.Add("ease", LeanTweenType.easeInOutExpo);
		// Only moves away from SHOWN carry this callback; the move to SHOWN records its position
		// itself.
		unsetargs.Add("onComplete", "updatePosition");
		unsetargs.Add("onCompleteTarget", view.gameObject);


		switch(newposition) {

			case Position.HIDDEN:

				if(currentPosition != Position.HIDDEN) {
					LeanTween.move(LTrect, HIDDEN_POSITION, 1f, unsetargs);
				}
				break;

			case Position.SHOWN:
				// A slide to HIDDEN or FLAG_ONLY still in progress leaves currentPosition SHOWN.
				if(currentPosition != Position.SHOWN || pendingPosition != Position.SHOWN) {
					if(currentPosition == Position.HIDDEN) {
						// Coming in from hidden takes fadeDelay seconds longer than coming in from
						// the flag.
						LeanTween.move(LTrect, SHOWN_POSITION, 1f + fadeDelay, args);
					} else {
						LeanTween.move(LTrect, SHOWN_POSITION, 1f, args);
					}

					/* Update position right away */
					updatePosition();
				}
				break;

			case Position.FLAG_ONLY:

				if(currentPosition != Position.FLAG_ONLY) {
					LeanTween.move(LTrect, FLAG_POSITION, 1f, unsetargs);
				}
				break;

		}
	}

	/// <summary>
	/// A rank below this element's rank hides it; an equal or higher rank shows it.
	/// </summary>
	public void show(int rank) {

		if(rank < this.rank) {
			transition(Position.HIDDEN);
		} else {
			transition(Position.SHOWN);
		}
	}

	public void toTab() {

		/* Shift the object to the tab unconditionally */
		if(currentPosition != Position.HIDDEN) {
			transition(Position.FLAG_ONLY);
		}
	}

	/* Gets called when a tween completes, and by transition */

	public void updatePosition() {
		if(currentPosition != nextPosition) {
			currentPosition = nextPosition;
		}
	}

	public Rect rect() {
		return LTrect.rect;
	}

	public LTRect LT() {
		return LTrect;
	}

	public bool render() {
		return currentPosition == Position.SHOWN;
	}
}
