// Plain stand-in for the ad service, which is not here: it shows no ad and writes that one was asked for.
using UnityEngine;

public class AdmobManager : MonoBehaviour {

	//Access
	public static AdmobManager instance;

	//On awake
	private void Awake() {
		instance = this;
	}

	//Interstitial
	public void ShowRequetedInterstita() {
		Debug.Log("Ad: interstitial requested");
	}
}
