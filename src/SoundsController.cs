using UnityEngine;

public class SoundsController : MonoBehaviour {

	//Sound sources
	public AudioSource click;

	public AudioSource gameplay;
	public AudioSource menu;
	public AudioSource pause;

	//Access
	public static SoundsController instance;
	
	//On awake
	private void Awake() {
		// Last instance to wake wins; other classes reach the sources through this static.
		instance = this;
	}
	
	//Play new sound
	public void PlayNew(GameObject target) {
		//Fire event
		target.SendMessage("OnChange");
		// OnChange runs first so the newly chosen clip is what Play starts.
		target.audio.Play();
	}
	
	//Update
	private void Update () {
	
	}
	
	//Stop main
	public void StopMain() {
		//Stop all
		menu.Stop();
		gameplay.Stop();
	}
}
