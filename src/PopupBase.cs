/*
 * A popup of one type, shown or hidden only by switching its object's active flag.
 */
using UnityEngine;

public class PopupBase : MonoBehaviour {

	//Details
	public enum PopupType {
		NONE, PAUSE, GAME_OVER
	}

	//Parameters
	public PopupType popupType;

	//Show
	public void Show() {
		gameObject.SetActive(true);
	}

	//Hide
	public void Hide() {
		gameObject.SetActive(false);
	}
}
