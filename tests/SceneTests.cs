/*
 * Drives the scene that Program.Load builds, one message or key per step, and checks the one-line
 * state from Program.State and the captured console text. The constructor gives each test a fresh
 * writer and a reset scene. The scene, clock and console are static, which is why tests run one at
 * a time. Step runs ten frames unless told fewer, so passing 0 or 1 frames catches the state
 * before delayed calls fire.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

//One scene and one console for all tests, so one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//The UI and camera jobs, through the scene that the start builds
public class SceneTests {

	//Console
	private StringWriter output = new StringWriter();

	//A new scene for each test
	public SceneTests() {
		// Redirected before Load, so the captured text begins with the scene's own startup lines.
		Console.SetOut(output);
		Program.Load();
	}

	[Fact]
	public void StartUpShowsTheMainMenuAndHidesThePopups() {
		Assert.Equal("MAIN_MENU | game STOPPED | timeScale 1 | volume 1 | playing menu | music song1", Program.State());
		Assert.StartsWith("Start\nAd: interstitial requested\nAnalytics: Screen MAIN_MENU\n", output.ToString());
	}

	[Fact]
	public void MainMenuStopsTheGameAndPlaysMenuMusic() {
		Program.Step("OnStartGame");
		Assert.Equal("MAIN_MENU | game STOPPED | timeScale 1 | volume 1 | playing menu | music song1", Program.Step("OnShowMainMenu"));
		Assert.EndsWith("Ad: interstitial requested\nAnalytics: Screen MAIN_MENU\n", output.ToString());
	}

	[Fact]
	public void EscapeQuitsOnlyFromTheMainMenu() {
		Program.Step("OnStartGame");
		// Escape is set for one frame only; from GAME_PLAY it must not quit.
		Program.Step("Escape");
		Assert.False(Host.quit);
		Program.Step("OnShowMainMenu");
		Program.Step("Escape");
		Assert.True(Host.quit);
	}

	[Fact]
	public void StartGamePlaysAfterATenthOfASecond() {
		// One frame leaves the game STOPPED though the screen has already switched; five more
		// frames, 0.1 s of game clock at timeScale 1, must bring PLAYING.
		Assert.Equal("GAME_PLAY | game STOPPED | timeScale 1 | volume 1 | playing gameplay | music song1", Program.Step("OnStartGame", 1));
		Host.Run(5);
		Assert.Equal(BubbleManager.GameState.PLAYING, Program.ui.gameConroller.state);
	}

	[Fact]
	public void PauseResumeAndReplay() {
		Program.Step("OnStartGame");
		// Pause sets timeScale 0, which freezes Host's clock; one frame after resuming is not
		// enough for PLAYING, but ten are.
		Assert.Equal("GAME_PLAY popup PAUSE | game PAUSED | timeScale 0 | volume 1 | playing pause | music song1", Program.Step("OnPause"));
		Assert.Equal("GAME_PLAY | game PAUSED | timeScale 1 | volume 1 | playing gameplay | music song1", Program.Step("OnResumeGame", 1));
		Assert.Equal("GAME_PLAY | game PLAYING | timeScale 1 | volume 1 | playing gameplay | music song1", Program.Step("OnResumeGame"));
		Program.Step("OnPause");
		// With 0 frames no frame runs, so the PLAYING state comes from handling the message alone.
		Assert.Equal("GAME_PLAY | game PLAYING | timeScale 1 | volume 1 | playing gameplay | music song1", Program.Step("OnReplay", 0));
	}

	[Fact]
	public void BackToMenuFromPause() {
		Program.Step("OnStartGame");
		Program.Step("OnPause");
		Assert.Equal("MAIN_MENU | game STOPPED | timeScale 1 | volume 1 | playing menu | music song1", Program.Step("OnBackToMenuFromPause"));
	}

	[Fact]
	public void GameOverScreenPlaysMenuMusic() {
		Program.Step("OnStartGame");
		Assert.Equal("GAME_OVER | game PLAYING | timeScale 1 | volume 1 | playing menu | music song1", Program.Step("OnGameOver"));
	}

	[Fact]
	public void GameOverPopupStopsTimeAndClosePopupHidesIt() {
		Program.Step("OnPause");
		// The second word is parsed into a PopupType and passed as the message argument; both
		// popups can be shown at once.
		Assert.Equal("MAIN_MENU popup PAUSE popup GAME_OVER | game PAUSED | timeScale 0 | volume 1 | playing pause | music song1", Program.Step("OnShowGameOverPopup GAME_OVER"));
		Assert.Equal("MAIN_MENU popup PAUSE | game PAUSED | timeScale 0 | volume 1 | playing pause | music song1", Program.Step("ClosePopup GAME_OVER"));
	}

	[Fact]
	public void SoundOnOffTogglesTheVolume() {
		Program.Step("OnSoundOnOff");
		Assert.Equal(0.0f, AudioListener.volume);
		Program.Step("OnSoundOnOff");
		Assert.Equal(1.0f, AudioListener.volume);
	}

	[Fact]
	public void ChangeMusicTakesTheNextClipAndWraps() {
		// PlayNew goes to the sounds object with the music object as its argument; clips advance
		// song1, song2, song3, then wrap.
		Assert.EndsWith("playing menu music | music song2", Program.Step("PlayNew"));
		Assert.EndsWith("music song3", Program.Step("PlayNew"));
		Assert.EndsWith("music song1", Program.Step("PlayNew"));
	}

	[Fact]
	public void RateUsAndNoAdsOpenTheStorePages() {
		Program.Step("OnRateUs");
		Program.Step("OnPurchuseNoAds");
		Assert.EndsWith("OpenURL market://details?id=com.example.kidspiano\nOpenURL market://details?id=com.example.kidspianopremium\n", output.ToString());
	}

	[Fact]
	public void SnapToCornerPlacesTopLeftAndWarnsForAnotherCorner() {
		// x is 5 * 800 / 480 ≈ 8.33, the camera's half-width at orthographic size 5 on an 800x480
		// screen; y is -5, half the height.
		Assert.Equal(new Vector3(5.0f / 480 * 800, -5.0f, 0.0f), Camera.main.transform.position);
		GameObject other = new GameObject("Other");
		other.AddComponent<SnapToCorner>().aligh = SnapToCorner.AlignCorner.bottom_right;
		other.SendMessage("Start");
		Assert.Equal(new Vector3(0.0f, 0.0f, 0.0f), other.transform.position);
		Assert.EndsWith("Warning: Not completed script\n", output.ToString());
	}
}
