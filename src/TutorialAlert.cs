/*
 * Decides at startup whether to show a native Android alert before leaving the loading scene.
 * Start replaces the serialized title, message, button and URL fields with their translations, so
 * their inspector values act as translation keys, then reads a PlayerPrefs flag. On first launch
 * it stores the flag, opens the alert on the UI thread and calls activateSceneChange. Otherwise it
 * calls loadScene directly. nativeTutorialAlertReturned loads the scene and opens the URL on a
 * POSITIVE answer.
 */
using UnityEngine;

public class TutorialAlert : MonoBehaviour {

	public string alertTitle;
	public string alertMessage;
	public string openURLButton;
	public string continueToAppButton;

	public string URL;

	private string gameObjectName;

	private Translator translator;

	string playerPrefsKey = "FireAttitudeTagAlert";
	string nativeMethodCallback = "nativeTutorialAlertReturned";
	// Use this for initialization
	void Start () {

		translator = GameObject.Find ("Translator").GetComponent<Translator>();

		alertTitle = translator.getTranslation (alertTitle, "text");
		alertMessage = translator.getTranslation (alertMessage, "text");
		openURLButton = translator.getTranslation (openURLButton, "text");
		continueToAppButton = translator.getTranslation (continueToAppButton, "text");
		URL = translator.getTranslation (URL, "text");

		gameObjectName = this.gameObject.name;


		if(IsFirstTime()){
			Debug.Log("First time opening app!");
			// Saved before the alert opens, so quitting during the alert still skips it next
			// launch.
			PlayerPrefs.SetInt(playerPrefsKey, 1);
			PlayerPrefs.Save();
			triggerTutorialAlert();
			this.gameObject.GetComponent<LoadingScene>().activateSceneChange();
		}else{
			Debug.Log("Not first time, opening app normally.");
			this.gameObject.GetComponent<LoadingScene>().loadScene();
		}


	}

	// Update is called once per frame
	void Update () {
	
	}


	bool IsFirstTime(){
		Debug.Log ("Checking if first time opening app");
		if (PlayerPrefs.GetInt (playerPrefsKey, 0) == 1) {
			// false: is not first time
			return false;
		}

		return true;
	}
		

	void nativeTutorialAlertReturned(string val){

		this.gameObject.GetComponent<LoadingScene>().loadScene();

		if (val == "POSITIVE") {
			Application.OpenURL(URL);
		}

	}

	void triggerTutorialAlert(){
		AndroidJavaClass activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject objActivity = activityClass.GetStatic<AndroidJavaObject>("currentActivity");

		AndroidJavaClass alertClass =  new AndroidJavaClass("com.dranebex.utilities.AlertHelper");

		objActivity.Call ("runOnUiThread", new AndroidJavaRunnable(() => {
			alertClass.CallStatic ("openAlertWithCallback", objActivity, alertTitle, alertMessage, openURLButton, continueToAppButton, gameObjectName, nativeMethodCallback);
		}));
	}
}
