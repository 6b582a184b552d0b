using UnityEngine;
using System;

/// <summary>
/// On the main camera: saves the screen to a new file named by date and time.
/// </summary>
public class Screenshot : MonoBehaviour {

	public void TakeScreenshot() {
		Application.CaptureScreenshot("Screenshot_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss-fff") + ".png");
	}
}
