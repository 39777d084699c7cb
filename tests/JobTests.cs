/*
 * Drives the example's scenes through Program.Start and Program.Command and checks static state:
 * what the last frame drew, the loaded level, the prefs file, the console and the behaviours'
 * enabled flags. That state, the current directory and PLAYERPREFS_PATH are shared by the whole
 * process, so test parallelization is off for the assembly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of shared/jobs.md, each driving the example's scenes as a player does, from empty prefs in a
/// folder of its own.
/// </summary>
public class JobTests {
	readonly string prefs;
	readonly StringWriter console = new StringWriter();

	public JobTests() {
		// Screenshots are saved under relative names, so each test runs in a fresh empty folder.
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		prefs = Path.GetFullPath("prefs.txt");
		Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
		// Captured so a test can read what the code writes to the console, such as the screenshot
		// line.
		Console.SetOut(console);
	}

	static void Play(params string[] commands) {
		foreach (string command in commands) {
			Program.Command(command);
		}
	}

	/// <summary>
	/// Looks only at the last frame, since each frame clears the drawn list first.
	/// </summary>
	static bool Shows(string kind, string name) {
		return Engine.drawn.Any(d => d.kind == kind && d.name == name);
	}

	static bool Says(string text) {
		return Engine.drawn.Any(d => d.text == text);
	}

	static GamePlay Game() {
		return GameObject.FindGameObjectsWithTag("GameController").Single().GetComponent<GamePlay>();
	}

	[Fact]
	public void MenuOpensTheAnimalsHuntsAndLoadsOnlyTheUnlockedOnes() {
		Program.Start(1);
		Assert.True(Says("Choose  Hunt"));
		Play("click choose");
		Assert.True(Shows("texture", "selection_screen"));
		Assert.False(Shows("button", "hunt2"));
		Play("click locked");
		Assert.Equal(1, Application.loadedLevel);
		Play("click back");
		Assert.False(Shows("texture", "selection_screen"));
		Handheld.activityIndicator = null;
		Play("click choose", "click hunt1");
		Assert.Equal(7, Application.loadedLevel);
		Assert.Equal("InversedSmall", Handheld.activityIndicator);

		// With Fox2 set, the menu reloaded below lets the second hunt load level 8.
		PlayerPrefs.SetInt("Fox2", 1);
		Program.Start(1);
		Play("click choose", "click hunt2");
		Assert.Equal(8, Application.loadedLevel);
		Program.Start(1);
		Play("click back");
		Assert.Equal(0, Application.loadedLevel);
		Program.Start(2);
		Play("click next");
		Assert.Equal(3, Application.loadedLevel);
		Program.Start(6);
		Assert.False(Shows("button", "next"));
	}

	[Fact]
	public void GoalShowsAtTheStartAndHidesAboutThreeSecondsLater() {
		Program.Start(11);
		// Level 11 is hunt place (11 - 7) % 4 = 0: two animals and 35 seconds.
		Assert.True(Says("Hunt 2 Stag in 35 sec"));
		// 2.9 s is 145 frames of 0.02 s; the goal hides between 2.9 s and 3.1 s.
		Play("wait 2.9");
		Assert.True(Says("Hunt 2 Stag in 35 sec"));
		Play("wait 0.2");
		Assert.False(Shows("label", "message"));
	}

	[Fact]
	public void ClearUnlocksTheNextHuntOrSendsBackToTheMenuAfterTheLast() {
		Program.Start(7);
		// Kill takes the nearest animal each time, so both are gone; the clear screen comes
		// between 1.9 s and 2.1 s later.
		Play("kill", "kill", "wait 1.9");
		Assert.False(Shows("texture", "clear"));
		Play("wait 0.2");
		Assert.True(Shows("texture", "clear"));
		Assert.Equal(1, PlayerPrefs.GetInt("Fox2"));
		Assert.Equal(1, PlayerPrefs.GetInt("level_ads"));
		GamePlay game = Game();
		Assert.False(game.fcontroller.enabled || game.gunhandle.enabled || game.timer.enabled || game.score.enabled);
		Assert.Equal(0, AudioListener.volume);
		Play("click next");
		Assert.Equal(8, Application.loadedLevel);

		File.Delete(prefs);
		// Level 10 is place 3, the fourth hunt of its animal: six animals and 75 seconds, so only
		// level_ads is written.
		Program.Start(10);
		Play("kill", "kill", "kill", "kill", "kill", "kill", "wait 2.1");
		Assert.True(Says("Hunt is completed select next animal"));
		Assert.Equal(new[] { "level_ads=1" }, File.ReadAllLines(prefs));
		Play("click next");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TimeRunningOutWithAnimalsLeftFailsAndRetryStartsAfresh() {
		Program.Start(7);
		// Kill removes Animal0 at z 17; Animal1 starts at z 70 and at speed 1 cannot arrive before
		// the 35 s run out.
		Play("kill", "wait 34.9");
		Assert.False(Shows("texture", "fail"));
		Play("wait 0.2");
		Assert.True(Shows("texture", "fail"));
		Assert.Equal(1, PlayerPrefs.GetInt("unity_ads"));
		Play("click retry");
		Assert.Equal(7, Application.loadedLevel);
		Assert.False(Game().fail);
		Assert.True(Says("00:35"));
	}

	[Fact]
	public void AnAnimalReachingThePlayerShowsBloodThenFailsWithTimeLeft() {
		Program.Start(7);
		// Animal0 starts 17 from the player at speed 1 and stops within 1, so it arrives after
		// about 16 s.
		Play("wait 16.2");
		Assert.True(Attack_AI.isDrawBloodTexture);
		Assert.False(Shows("texture", "blood"));
		Play("wait 0.5");
		Assert.True(Shows("texture", "blood"));
		Assert.False(Shows("texture", "fail"));
		Play("wait 1");
		Assert.True(Shows("texture", "fail"));
		Assert.True(timerClass.myTimer > 15);
		Play("click retry");
		Assert.False(Attack_AI.isDrawBloodTexture || Shows("texture", "blood") || Game().fail);
	}

	[Fact]
	public void PauseStopsTheHuntAndResumeTurnsEverythingBackOn() {
		Program.Start(7);
		Play("key escape");
		GamePlay game = Game();
		Assert.True(Shows("texture", "pause"));
		Assert.Equal(0, AudioListener.volume);
		Assert.False(game.fcontroller.enabled || game.fpinputcontroller.enabled || game.gunhandle.enabled || game.timer.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("level_ads"));
		float left = timerClass.myTimer;
		// 17 s would bring Animal0 to the player if it moved, so the flag staying false shows the
		// pause froze it.
		Play("wait 17");
		Assert.Equal(left, timerClass.myTimer);
		Assert.False(Attack_AI.isDrawBloodTexture);
		Play("click resume");
		Assert.True(game.fcontroller.enabled && game.fpinputcontroller.enabled && game.gunhandle.enabled && game.timer.enabled && game.score.enabled);
		Assert.Equal(1, AudioListener.volume);
		Play("wait 1");
		Assert.True(timerClass.myTimer < left - 0.9f);

		// Unpaused, Animal0 arrives within these 17 s; once the fail screen is up, escape no
		// longer pauses.
		Play("wait 17");
		Assert.True(Shows("texture", "fail"));
		Assert.False(Shows("button", "pause"));
		Play("key escape");
		Assert.False(game.isPause);
	}

	[Fact]
	public void CountdownShowsTheHuntsSecondsAndStopsAtZero() {
		Program.Start(10);
		Assert.True(Says("01:15"));
		Play("wait 0.1");
		Assert.True(Shows("sound", "tick"));
		Play("kill", "wait 74.8");
		Assert.True(Says("00:00"));
		Play("wait 1");
		Assert.Equal(0, timerClass.myTimer);
		Assert.False(Shows("sound", "tick"));
	}

	[Fact]
	public void ScreenshotsAreSavedUnderNumberedNames() {
		Program.Start(7);
		// Each z press saves the next numbered name, at five times the screen size per the console
		// line.
		Play("key z", "key z");
		Assert.True(File.Exists("ScreenShot0.png") && File.Exists("ScreenShot1.png"));
		Assert.Contains("ScreenShot1.png: blank " + Screen.width * 5 + "x" + Screen.height * 5, console.ToString());
		// Read before g, whose resolution change applies at the frame's end: the first g shot
		// carries the old size, later ones 640X1136.
		string size = Screen.width + "X" + Screen.height;
		Play("key g");
		Assert.True(File.Exists("ScreenShot-" + size + "-0.png"));
		Assert.Equal((640, 1136), (Screen.width, Screen.height));
		Play("key g");
		Assert.True(File.Exists("ScreenShot-640X1136-1.png"));
	}

	[Fact]
	public void MenuCameraCirclesItsTarget() {
		Program.Start(1);
		// The camera starts 20 from the origin, where its target sits, and should keep that radius
		// while moving over 10.
		Vector3 start = Scenes.camera.transform.position;
		Play("wait 5");
		Vector3 now = Scenes.camera.transform.position;
		Assert.InRange(Vector3.Distance(now, new Vector3()), Vector3.Distance(start, new Vector3()) - 0.5f, Vector3.Distance(start, new Vector3()) + 0.5f);
		Assert.True(Vector3.Distance(now, start) > 10);
	}
}
