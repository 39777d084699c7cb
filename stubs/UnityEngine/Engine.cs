// Stands in for the Unity engine: the host's side of it. The host registers a scene loader, presses keys and
// clicks, and runs frames; each frame calls Start, Update, due Invoke calls and coroutines, then OnGUI, and
// records what was drawn and played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		public const float FrameTime = 0.02f;
		public static Action<int> sceneLoader;
		/// <summary>What the last frame drew and played, in order.</summary>
		public static readonly List<Drawn> drawn = new List<Drawn>();
		/// <summary>The key held down and the point clicked in the next frame.</summary>
		public static string key;
		public static (float x, float y)? click;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Call> calls = new List<Call>();
		static bool sceneStart;

		/// <summary>Destroys every object, drops pending calls and builds the scene through the loader.</summary>
		public static void Load(int level) {
			foreach (GameObject o in objects.ToList()) {
				Object.Destroy(o);
			}
			calls.Clear();
			Application.loadedLevel = level;
			sceneStart = true;
			sceneLoader(level);
		}

		/// <summary>Runs one frame; true when a scene was loaded at its end. A scene's first frame takes no time.</summary>
		public static bool Frame() {
			Time.deltaTime = sceneStart ? 0 : FrameTime;
			Time.time += Time.deltaTime;
			sceneStart = false;
			drawn.Clear();
			foreach (MonoBehaviour b in Live()) {
				if (!b.started) {
					b.started = true;
					b.Send("Start");
				}
			}
			foreach (MonoBehaviour b in Live()) {
				b.Send("Update");
			}
			List<Call> due = calls.FindAll(c => c.at <= Time.time);
			calls.RemoveAll(c => c.at <= Time.time);
			foreach (Call c in due) {
				if (c.owner.destroyed) {
					continue;
				}
				if (c.routine != null) {
					Step(c.owner, c.routine);
				} else {
					c.owner.Send(c.method);
				}
			}
			foreach (AudioSource source in objects.SelectMany(o => o.components).OfType<AudioSource>().Where(s => s.sounding)) {
				Draw("sound", source.clip.name, "", new Rect());
			}
			// OnGUI runs twice: an event pass that takes the click, then a repaint pass, whose drawing is kept.
			int sounds = drawn.Count;
			Live().ForEach(b => b.Send("OnGUI"));
			drawn.RemoveRange(sounds, drawn.Count - sounds);
			click = null;
			Live().ForEach(b => b.Send("OnGUI"));
			key = null;
			if (Screen.resolution != null) {
				(Screen.width, Screen.height) = Screen.resolution.Value;
				Screen.resolution = null;
			}
			int level = Application.pendingLevel;
			Application.pendingLevel = -1;
			if (level < 0) {
				return false;
			}
			Load(level);
			return true;
		}

		static List<MonoBehaviour> Live() {
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
		}

		internal static void Later(MonoBehaviour owner, float delay, string method) {
			calls.Add(new Call { owner = owner, at = Time.time + delay, method = method });
		}

		/// <summary>Runs a coroutine up to its next yield and queues the rest.</summary>
		internal static void Step(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				calls.Add(new Call { owner = owner, at = Time.time + (wait != null ? wait.seconds : 0), routine = routine });
			}
		}

		internal static void Draw(string kind, string name, string text, Rect rect) {
			drawn.Add(new Drawn { kind = kind, name = name, text = text, rect = rect });
		}

		class Call {
			public MonoBehaviour owner;
			public float at;
			public string method;
			public IEnumerator routine;
		}
	}

	/// <summary>One label, button, texture or sound of a frame: its style's, texture's or clip's name and its text.</summary>
	public class Drawn {
		public string kind;
		public string name;
		public string text;
		public Rect rect;

		public override string ToString() {
			return kind + " " + name + (string.IsNullOrEmpty(text) ? "" : ": " + text);
		}
	}
}
