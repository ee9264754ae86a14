/*
 * Holds one screen's type; Show and Hide only turn its object's active flag on or off.
 */
using UnityEngine;

public class ScreenBase : MonoBehaviour {

	//Details
	public enum ScreenType {
		MAIN_MENU, GAME_PLAY, GAME_OVER
	}

	//Parameters
	public ScreenType screenType;

	//Show
	public void Show() {
		gameObject.SetActive(true);
	}

	//Hide
	public void Hide() {
		gameObject.SetActive(false);
	}
}
