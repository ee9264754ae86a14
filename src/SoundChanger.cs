using UnityEngine;

public class SoundChanger : MonoBehaviour {

	//Parameters
	public AudioClip[] clips;

	//Private
	private int curClipIndex;

	//After changing musing (on single loop mode)
	private void OnChange() {
		//One more
		curClipIndex++;
		// Picks a random clip each time, so the same clip can repeat; an empty clips array throws
		// here.
		audio.clip = clips[Random.Range(0, clips.Length)];
	}
	
	//Updates
	private void Update () {
	
	}
}
