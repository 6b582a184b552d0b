using UnityEngine;

/// <summary>
/// Switches from the start-up scene to the main scene, at once or once a prepared load is let through.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public int level = 1;

	private AsyncOperation async;

	/* Starts loading the level, holding the switch back until loadScene */
	public void activateSceneChange() {
		async = Application.LoadLevelAsync(level);
		async.allowSceneActivation = false;
	}

	public void loadScene() {
		if(async != null) {
			async.allowSceneActivation = true;
		} else {
			Application.LoadLevel(level);
		}
	}
}
