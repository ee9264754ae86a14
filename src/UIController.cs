using UnityEngine;

public class UIController : MonoBehaviour {

	//Controller
	public static UIController instance;

	//Game controller
	public BubbleManager gameConroller;
	
	//Screens
	public ScreenBase[] allScreens;
	public PopupBase[] allPopups;
	
	//Cur Screen
	[HideInInspector]
	public ScreenBase.ScreenType curScreen;
	
	//Score
	public int curlevel;
	
	private void Awake() {
		instance = this;
	}
	
	//Start
	private void Start () {
		//Init
		print("Start");
		// Showing the main menu also stops the game and starts menu music, so start-up matches a
		// return to the menu.
		OnShowMainMenu();
		
		// NONE hides every popup, clearing any left visible in the scene.
		ShowPopup(PopupBase.PopupType.NONE);
	}
	
	//Update
	private void Update () {
		// Escape only quits from the main menu; on other screens it does nothing here.
		if(	Input.GetKeyDown(KeyCode.Escape) &&
			curScreen == ScreenBase.ScreenType.MAIN_MENU)
		{
			//Close
			Application.Quit();
		}
	}
	
	//Return
	private void OnReplay() {	
		//Hide menu
		ShowPopup(PopupBase.PopupType.NONE);

		//Continue time
		Time.timeScale = 1.0f;


		//Reset music
		gameConroller.StartGame();
		// StopMain runs before Play so menu and gameplay music never overlap.
		SoundsController.instance.StopMain();
		SoundsController.instance.pause.Stop();
		SoundsController.instance.gameplay.Play();
	}
	
	//On showleaderborads
	private void OnShowLeaderboards() {
	}
	
	//On main menu
	private void OnShowMainMenu() {
		//Google
		AdmobManager.instance.ShowRequetedInterstita();

		//Stop game
		gameConroller.StopGame();

		//Show
		ShowScreen(ScreenBase.ScreenType.MAIN_MENU);
		
		//Play menu music
		SoundsController.instance.StopMain();
		SoundsController.instance.menu.Play();
	}
	
	//Back to menu from pause
	private void OnBackToMenuFromPause() {
		//Menu
		ShowPopup(PopupBase.PopupType.NONE);
		
		//Show menu
		ShowScreen(ScreenBase.ScreenType.MAIN_MENU);
		
		//Continue
		Time.timeScale = 1.0f;
		
		//Stop game
		gameConroller.StopGame();
		
		//Music
		SoundsController.instance.menu.Play();
		SoundsController.instance.pause.Stop();
	}	
	
	//Start game
	public void OnStartGame() {
		//Show
		ShowScreen(ScreenBase.ScreenType.GAME_PLAY);
		
		//Delay...
		gameConroller.Invoke("StartGame", 0.1f);
		
		//Music
		SoundsController.instance.StopMain();
		SoundsController.instance.gameplay.Play();
	}
	
	//Setting
	public void SetScore(int value) {
	}
	
	//No more props no ads
	private void OnPurchuseNoAds() {
		Application.OpenURL("market://details?id=com.example.kidspianopremium");
	}

	//GameOverPopup
	public void OnGameOver() {
		//Menu
		ShowScreen(ScreenBase.ScreenType.GAME_OVER);
		
		//Music
		SoundsController.instance.StopMain();
		SoundsController.instance.menu.Play();
	}

	//On pause
	public void OnPause() {
		//Menu
		ShowPopup(PopupBase.PopupType.PAUSE);
		
		//Pause
		Time.timeScale = 0.0f;
		
		//Game
		gameConroller.Pause();
		
		//Music
		SoundsController.instance.StopMain();
		// Pause music is started after time is frozen; AudioSource playback does not depend on
		// timeScale.
		SoundsController.instance.pause.Play();
	}

	//Game pver show
	public void OnShowGameOverPopup(PopupBase.PopupType type) {
		//Show
		ShowPopup(type);

		//Stop time
		Time.timeScale = 0.0f;
	}
	
	//Resume
	public void OnResumeGame() {
		//Hide
		ShowPopup(PopupBase.PopupType.NONE);
		
		//Resume
		Time.timeScale = 1.0f;
		
		//Delay...
		gameConroller.Invoke("Resume", 0.1f);
		
		//Music
		SoundsController.instance.gameplay.Play();
		SoundsController.instance.pause.Stop();
	}
	
	//Leaderboar
	private void OnShowLeaderboadr() {
	}
	
	//Rate us
	private void OnRateUs() {
		Application.OpenURL("market://details?id=com.example.kidspiano");
	}
	
	//Buy premium for time controll
	private void OnBuyPremium() {
	}
	
	//ON Sound on/off
	private void OnSoundOnOff() {
		// Toggles between fully muted and full volume; any other volume value is treated as on and
		// becomes muted.
		AudioListener.volume = AudioListener.volume == 0.0f ? 1.0f : 0.0f;
	}
	
	//Show screen
	private void ShowScreen(ScreenBase.ScreenType type) {
		//Fint screen
		foreach(ScreenBase screen in allScreens) {
			if(screen.screenType != type)
				screen.Hide();
			else {
				screen.Show();
				
				// Analytics is only reported for the screen being shown, once per call.
				Analytics.changeScreen("Screen " + type.ToString());
			}
		}
		
		//Mark screen
		curScreen = type;
	}
	
	//Popup
	public void ShowPopup(PopupBase.PopupType type) {
		//Fint screen
		foreach(PopupBase popup in allPopups) {
			// Showing a specific popup does not hide the others; only NONE hides them all.
			if(popup.popupType == type)
				popup.Show();
			else if(type == PopupBase.PopupType.NONE)
				popup.Hide();
		}
	}
	
	//Close popup
	public void ClosePopup(PopupBase.PopupType type) {
		//Find
		foreach(PopupBase popup in allPopups) {
			// Hides every popup of this type, not just the first match.
			if(popup.popupType == type)
				popup.Hide();
		}
	}


}
