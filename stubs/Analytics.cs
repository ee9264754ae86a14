// Plain stand-in for the analytics service, which is not here: it writes what it is told.
using UnityEngine;

public static class Analytics {

	//Screen change
	public static void changeScreen(string text) {
		Debug.Log("Analytics: " + text);
	}
}
