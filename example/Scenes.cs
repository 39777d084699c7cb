using System.Linq;
using UnityEngine;

/// <summary>
/// The engine's scene files are not written: this loader builds each scene's objects and fills the fields that
/// the inspector would. Scene 0 is the home screen, whose script is not part of this code; 1-6 are the animal
/// menus; 7-30 the four hunts of each animal. Textures and the tick clip (0.1 s) are blank placeholders with names.
/// </summary>
public static class Scenes {
	/// <summary>The menu's camera, for the screen command; null in other scenes.</summary>
	public static GameObject camera;

	public static void Load(int level) {
		System.Console.WriteLine("scene " + level);
		camera = null;
		if (level >= 1 && level <= 6) {
			Menu();
		} else if (level >= 7 && level <= 30) {
			Hunt((level - 7) % 4);
		}
	}

	static void Menu() {
		GameObject menu = new GameObject("Menu");
		hunt_choice choice = menu.AddComponent<hunt_choice>();
		choice.guiSkin = Skin("back", "next", "hunt1", "hunt2", "hunt3", "hunt4", "choose", "locked", "title", "header");
		choice.selection_screen = new Texture { name = "selection_screen" };
		menu.AddComponent<takeScreenShot>();
		GameObject animal = new GameObject("Animal");
		camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 0, -20);
		Camera_Rotate rotate = camera.AddComponent<Camera_Rotate>();
		rotate.target = animal.transform;
		rotate.speed = 5;
	}

	static void Hunt(int place) {
		int[] animals = { 2, 3, 4, 6 };
		int[] seconds = { 35, 55, 65, 75 };
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		GameObject game = new GameObject("GamePlay");
		game.tag = "GameController";
		GamePlay play = game.AddComponent<GamePlay>();
		play.fcontroller = player.AddComponent<FPSController>();
		play.fpinputcontroller = player.AddComponent<FPSInputController>();
		play.gunhandle = player.AddComponent<GunHanddle>();
		play.score = game.AddComponent<ScoreManager>();
		play.guiSkin = Skin("pause", "resume", "retry", "home", "next", "message");
		play.pauseDialogue = new Texture { name = "pause" };
		play.failDialogue = new Texture { name = "fail" };
		play.ClearDialogue = new Texture { name = "clear" };
		play.BloodTexture = new Texture { name = "blood" };
		play.timer = game.AddComponent<timerClass>();
		play.timer.guiskin = Skin("timerframe", "time");
		play.timer.timer = seconds[place];
		play.timer.tictic = new AudioClip { name = "tick", length = 0.1f };
		game.AddComponent<takeScreenShot>();
		for (int i = 0; i < animals[place]; i++) {
			GameObject animal = new GameObject("Animal" + i);
			animal.tag = "Enemy";
			// Left alone, the first animal reaches the player at about half the hunt's time; the rest only
			// after the time has run out.
			animal.transform.position = new Vector3(3 * i, 0, i == 0 ? seconds[place] / 2 : seconds[place] * 2);
			Attack_AI attack = animal.AddComponent<Attack_AI>();
			attack.target = player.transform;
			attack.speed = 1;
			attack.attackDistance = 1;
		}
	}

	static GUISkin Skin(params string[] styles) {
		return new GUISkin { customStyles = styles.Select(s => new GUIStyle { name = s }).ToArray() };
	}
}
