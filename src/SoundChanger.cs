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
		// Takes the next clip, the first again after the last; an empty clips array throws here.
		audio.clip = clips[curClipIndex % clips.Length];
	}
	
	//Updates
	private void Update () {
	
	}
}
