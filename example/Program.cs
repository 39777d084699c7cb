using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part: loads the scene given as the first argument (1 when none), then takes one command a
/// line until the end of input: wait S, click NAME, key K, kill, screen.
/// </summary>
public static class Program {
	public static void Main(string[] args) {
		Start(args.Length > 0 ? int.Parse(args[0]) : 1);
		string line;
		while ((line = Console.ReadLine()) != null) {
			Command(line);
		}
	}

	/// <summary>Registers the scene loader, loads the scene and runs its first frame.</summary>
	public static void Start(int level) {
		Engine.sceneLoader = Scenes.Load;
		Engine.Load(level);
		Frames(1);
	}

	public static void Command(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		string argument = words.Length > 1 ? words[1] : "";
		if (command == "wait") {
			Frames((int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) / Engine.FrameTime));
		} else if (command == "click") {
			// The last drawn is the topmost, as a player sees it.
			Drawn button = Engine.drawn.LastOrDefault(d => d.kind == "button" && d.name == argument);
			if (button == null) {
				Console.WriteLine("no button " + argument);
				return;
			}
			Engine.click = (button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
			Frames(1);
		} else if (command == "key") {
			Engine.key = argument;
			Frames(1);
		} else if (command == "kill") {
			// Shooting is not part of this code: the animal nearest the player is taken as shot.
			GameObject player = GameObject.FindGameObjectsWithTag("Player").FirstOrDefault();
			GameObject animal = GameObject.FindGameObjectsWithTag("Enemy").OrderBy(e => Vector3.Distance(e.transform.position, player.transform.position)).FirstOrDefault();
			if (animal != null) {
				UnityEngine.Object.Destroy(animal);
				Console.WriteLine("killed " + animal.name);
			}
		} else if (command == "screen") {
			Engine.drawn.ForEach(Console.WriteLine);
			if (Scenes.camera != null) {
				Console.WriteLine("camera " + Scenes.camera.transform.position);
			}
		} else {
			Console.WriteLine("commands: wait S, click NAME, key K, kill, screen");
		}
	}

	/// <summary>Runs the frames, and a newly loaded scene's first frame, so that the screen shows it.</summary>
	static void Frames(int count) {
		bool loaded = false;
		for (int i = 0; i < count; i++) {
			loaded = Engine.Frame();
		}
		if (loaded) {
			Frames(1);
		}
	}
}
