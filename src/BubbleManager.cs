using UnityEngine;

/// <summary>
/// The game controller: keeps whether the game is stopped, playing or paused. The bubble game itself is not
/// in this code.
/// </summary>
public class BubbleManager : MonoBehaviour {

	//Details
	public enum GameState {
		STOPPED, PLAYING, PAUSED
	}

	//State
	[HideInInspector]
	public GameState state;

	//Start game
	public void StartGame() {
		state = GameState.PLAYING;
	}

	//Stop game
	public void StopGame() {
		state = GameState.STOPPED;
	}

	//Pause
	public void Pause() {
		state = GameState.PAUSED;
	}

	//Resume
	public void Resume() {
		state = GameState.PLAYING;
	}
}
