// The start: takes the host's part, building the scene from the game's classes as its scene file would hold
// them; then each line of input is a key or a button's message, and one line shows what the player sees.
using System;
using UnityEngine;

public class Program {

	//Scene
	public static UIController ui;
	public static SoundsController sounds;
	public static GameObject music;

	//Run
	public static void Main() {
		Load();
		Console.WriteLine("Camera " + Camera.main.transform.position);
		Console.WriteLine(State());
		string line;
		while(!Host.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Step(line));
	}

	//Scene load: Awake, Start, the first frame
	public static void Load() {
		Host.Reset();
		Screen.width = 800;
		Screen.height = 480;

		//Camera
		Camera camera = Add<Camera>("Camera");
		camera.orthographicSize = 5.0f;
		camera.gameObject.AddComponent<SnapToCorner>().aligh = SnapToCorner.AlignCorner.top_left;

		//UI
		ui = Add<UIController>("UI");
		ui.gameConroller = Add<BubbleManager>("Game");
		ui.allScreens = new ScreenBase[3];
		for(int i = 0; i < 3; i++)
			(ui.allScreens[i] = Add<ScreenBase>("Screen")).screenType = (ScreenBase.ScreenType)i;
		ui.allPopups = new PopupBase[2];
		for(int i = 0; i < 2; i++)
			(ui.allPopups[i] = Add<PopupBase>("Popup")).popupType = (PopupBase.PopupType)(i + 1);

		//Sounds
		sounds = Add<SoundsController>("Sounds");
		sounds.click = Add<AudioSource>("click");
		sounds.gameplay = Add<AudioSource>("gameplay");
		sounds.menu = Add<AudioSource>("menu");
		sounds.pause = Add<AudioSource>("pause");

		//Music button
		music = Add<AudioSource>("music").gameObject;
		SoundChanger changer = music.AddComponent<SoundChanger>();
		changer.clips = new AudioClip[] { new AudioClip { name = "song1" }, new AudioClip { name = "song2" }, new AudioClip { name = "song3" } };
		music.audio.clip = changer.clips[0];

		//Ads
		Add<AdmobManager>("Ads");

		Host.Start();
		Host.Run(1);
	}

	//A key for one frame or a button's message, then frames for a moment
	public static string Step(string line, int frames = 10) {
		string[] words = line.Split(' ');
		if(words[0] == "Escape")
			Input.down = KeyCode.Escape;
		else if(words[0] == "PlayNew")
			sounds.gameObject.SendMessage("PlayNew", music);
		else
			ui.gameObject.SendMessage(words[0], words.Length > 1 ? Enum.Parse(typeof(PopupBase.PopupType), words[1]) : null);
		Host.Run(frames);
		return State();
	}

	//Screens and popups shown, game, time, volume, sources playing, music clip
	public static string State() {
		string text = "";
		foreach(ScreenBase screen in ui.allScreens)
			if(screen.gameObject.activeSelf)
				text += screen.screenType + " ";
		foreach(PopupBase popup in ui.allPopups)
			if(popup.gameObject.activeSelf)
				text += "popup " + popup.popupType + " ";
		text += "| game " + ui.gameConroller.state + " | timeScale " + Time.timeScale + " | volume " + AudioListener.volume + " | playing";
		foreach(GameObject o in Host.objects)
			if(o.audio != null && o.audio.isPlaying)
				text += " " + o.name;
		return text + " | music " + music.audio.clip.name;
	}

	//A scene object with one component
	private static T Add<T>(string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}
}
