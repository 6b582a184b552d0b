using UnityEngine;

public class ViewsController : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Forwards the text to every IView component on this same GameObject; with none attached
	/// nothing happens.
	/// </summary>
	public void pop(string text){

		IView[] views = GetComponents<IView> ();
		foreach (IView view in views) {
			view.pop (text);
		}
	}
}
