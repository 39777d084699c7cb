// Stands in for the Unity engine's services: scenes, time, input, saved preferences, sound, randomness and the
// device. There is no renderer, audio device or handheld: those calls are recorded or said on the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static int loadedLevel;
		internal static int pendingLevel = -1;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) {
			pendingLevel = index;
		}

		/// <summary>Writes a blank placeholder of that name: there is no renderer to take the picture.</summary>
		public static void CaptureScreenshot(string filename, int superSize) {
			File.WriteAllBytes(filename, new byte[0]);
			Console.WriteLine(filename + ": blank " + Screen.width * superSize + "x" + Screen.height * superSize + " placeholder (no renderer)");
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
	}

	public enum KeyCode {
		Escape,
		G,
		Z
	}

	/// <summary>A key is down in the frame in which the host presses it.</summary>
	public static class Input {
		public static bool GetKey(string name) {
			return Engine.key == name;
		}

		public static bool GetKeyDown(KeyCode key) {
			return GetKey(key.ToString().ToLower());
		}
	}

	/// <summary>Kept as key=value lines in the file that PLAYERPREFS_PATH names (playerprefs.txt when unset).</summary>
	public static class PlayerPrefs {
		static string Path {
			get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt"; }
		}

		static Dictionary<string, int> Read() {
			if (!File.Exists(Path)) {
				return new Dictionary<string, int>();
			}
			return File.ReadAllLines(Path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static int GetInt(string key, int defaultValue = 0) {
			int value;
			return Read().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(Path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	/// <summary>
	/// There is no audio device: a clip starts after its delay, a new play before then starts the wait over, and
	/// while it sounds, the volume up, it is recorded with what each frame draws.
	/// </summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		float start;
		float end;

		/// <summary>True from the play call to the clip's end, the delay included.</summary>
		public bool isPlaying {
			get { return Time.time < end; }
		}

		public void PlayDelayed(float delay) {
			start = Time.time + delay;
			end = start + clip.length;
		}

		internal bool sounding {
			get { return start <= Time.time && isPlaying && AudioListener.volume > 0; }
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public enum AndroidActivityIndicatorStyle {
		Large,
		InversedSmall
	}

	/// <summary>There is no handheld: the activity indicator's start is recorded and said on the console.</summary>
	public static class Handheld {
		static AndroidActivityIndicatorStyle style;
		public static string activityIndicator;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) {
			Handheld.style = style;
		}

		public static void StartActivityIndicator() {
			activityIndicator = style.ToString();
			Console.WriteLine("activity indicator started (" + activityIndicator + ")");
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
