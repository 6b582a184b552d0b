// Stand-in for Unity's bridge to the Android side (AndroidJavaClass, AndroidJavaObject, AndroidJavaRunnable), and
// for the app's Android plug-in com.dranebex.utilities.AlertHelper, which runs only on a device inside Unity's
// Android player: each native dialog is printed and stays open until the host answers it.
using System;
using UnityEngine;

namespace UnityEngine {

	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject {
		/* The activity's runOnUiThread: the stand-in has a single thread, so the runnable runs at once */
		public void Call(string methodName, params object[] args) {
			if (methodName == "runOnUiThread") {
				((AndroidJavaRunnable)args[0])();
			}
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		string className;

		public AndroidJavaClass(string className) {
			this.className = className;
		}

		/* UnityPlayer's currentActivity */
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() {
			return new T();
		}

		public void CallStatic(string methodName, params object[] args) {
			if (className == "com.dranebex.utilities.AlertHelper") {
				typeof(AlertHelper).GetMethod(methodName).Invoke(null, args);
			}
		}
	}
}

public static class AlertHelper {
	static Action<bool> open;

	/* Sends "POSITIVE" or "NEGATIVE" by name to the named GameObject's method, as UnitySendMessage does */
	public static void openAlertWithCallback(AndroidJavaObject activity, string title, string message, string positive, string negative, string gameObjectName, string method) {
		show(title, message, positive, negative, answer => GameObject.Find(gameObjectName).SendMessage(method, answer ? "POSITIVE" : "NEGATIVE"));
	}

	public static void openURLAlert(AndroidJavaObject activity, string url, string title, string message, string positive, string negative) {
		show(title, message, positive, negative, answer => { if (answer) { Application.OpenURL(url); } });
	}

	public static void closeAppAlert(AndroidJavaObject activity, string title, string message, string positive, string negative) {
		show(title, message, positive, negative, answer => { if (answer) { Application.Quit(); } });
	}

	static void show(string title, string message, string positive, string negative, Action<bool> answered) {
		Console.WriteLine("Dialog: " + title + " | " + message + " | positive: " + positive + " | negative: " + negative);
		open = answered;
	}

	/* The host's answer to the open dialog; false when none is open */
	public static bool answer(bool positive) {
		Action<bool> answered = open;
		open = null;
		answered?.Invoke(positive);
		return answered != null;
	}
}
