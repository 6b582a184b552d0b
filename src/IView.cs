using UnityEngine;

/// <summary>
/// Base of the sliding menu views: holds the view's layout and slide state, and receives the messages that
/// the scripts send to it by name.
/// </summary>
public abstract class IView : MonoBehaviour {

	public IGUIElement view;
	public ObjectController controller;

	/* Skins */
	public GUIStyle background;
	public GUIStyle buttonBackground;
	public GUISkin scrollbarStyle;

	public bool debugMode;

	protected Vector2 scrollPosition;

	void Start() {
		view.view = this;
		view.initialize();
	}

	/* Sent by Background to every view of the menu */
	void toTab() {
		view.toTab();
	}

	/* Sent by the view's tweens when they complete */
	void updatePosition() {
		view.updatePosition();
	}

	public void show(int rank) {
		view.show(rank);
	}

	public virtual void pop(string text) {
		view.text = text;
		view.transition(IGUIElement.Position.SHOWN);
	}
}
