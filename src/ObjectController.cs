using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sits on the "ImageTarget": holds the product prefabs, places the chosen one on the target and keeps
/// the rank of the view that takes the presses.
/// </summary>
public class ObjectController : MonoBehaviour {

	public List<GameObject> objects;

	public InfoPanelView infoPanel;
	public VariationsView variationsView;
	public Viewfinder viewfinder;

	private GameObject current;
	private Info currentInfo;
	private VariationHandler currentHandler;
	private int rank = 0;

	public List<GameObject> getObjects(string keyword) {
		List<GameObject> found = new List<GameObject>();
		foreach(GameObject go in objects) {
			if(go.GetComponent<Info>().match(keyword)) {
				found.Add(go);
			}
		}
		return found;
	}

	/// <summary>
	/// Replaces the placed product by a new instance of go, as a child of the target at its Info's position
	/// and orientation.
	/// </summary>
	public void instantiate(GameObject go) {
		if(current != null) {
			Destroy(current);
		}
		current = Instantiate(go) as GameObject;
		current.transform.parent = transform;
		currentInfo = current.GetComponent<Info>();
		current.transform.localPosition = currentInfo.position;
		current.transform.localEulerAngles = currentInfo.orientation;
		currentInfo.Initialize();
		currentHandler = current.GetComponent<VariationHandler>();

		variationsView.activate(true);
		infoPanel.activate(true);
		viewfinder.setProductSelected(true);
	}

	public Info getCurrentInfo() {
		return currentInfo;
	}

	public VariationHandler getCurrentHandler() {
		return currentHandler;
	}

	public void next() {
		currentHandler.applyNext();
	}

	public void previous() {
		currentHandler.applyPrevious();
	}

	/* Views ranked above the new rank hide, the others show */
	public void setRank(int rank) {
		this.rank = rank;
		foreach(IView view in FindObjectsOfType<IView>()) {
			view.show(rank);
		}
	}

	public int getCurrentRank() {
		return rank;
	}
}
