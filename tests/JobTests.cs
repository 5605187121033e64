/*
 * Drives the example's Scene as a player would, through run commands and, where one step must be
 * isolated, direct swipe, hit, leave and clock calls, then checks the static Stt counters,
 * PlayerPrefs, which objects are active and the console lines the stubs print. Each test begins
 * with Game.start or Game.play, which wipes saved prefs unless told to keep them, resets the
 * statics and captures output in a fresh writer, so tests cannot run side by side; parallel runs
 * are switched off for the assembly.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>One test for each job in JOBS.md, through the example's scene and commands.</summary>
public class JobTests
{
	[Fact]
	public void firstRunSeedsBestAndSoundButKeepsSavedSettings()
	{
		Game.start();
		// A launch with no saved prefs seeds a best of 0 and sound on (1); the second start keeps
		// the values set in between, and the restored sound 0 shows the soundoff button.
		Assert.Equal(0, PlayerPrefs.GetInt(CSDL.score));
		Assert.Equal(1, PlayerPrefs.GetInt(CSDL.sound));
		PlayerPrefs.SetInt(CSDL.score, 120);
		PlayerPrefs.SetInt(CSDL.sound, 0);
		Scene scene = Game.start(true);
		Assert.Equal(120, PlayerPrefs.GetInt(CSDL.score));
		Assert.Equal(0, PlayerPrefs.GetInt(CSDL.sound));
		Assert.True(scene.soundoff.activeSelf);
	}

	[Fact]
	public void playButtonStartsAGame()
	{
		Scene scene = Game.start();
		// The ball is moved off centre first, so the range check shows that Play brought it back
		// to z within ±2.
		scene.ball.transform.position = new Vector3(20, 1, 9);
		scene.run("btnplay");
		Assert.False(scene.group_button.activeSelf);
		Assert.True(scene.tapfirst.activeSelf);
		Assert.InRange(scene.ball.transform.position.z, -2f, 2f);
		Assert.Contains(scene.materialcolor.color, new[] { Color.cyan, Color.blue, Color.magenta, Color.red, Color.white, Color.yellow });
		Assert.Contains("buttonclick volume 1", Game.output.ToString());
		Assert.Contains("music_nen volume 0.3", Game.output.ToString());
		Assert.Contains("ad: interstitial loaded", Game.output.ToString());
	}

	[Fact]
	public void tapGetsReadyOnlyAfterPlay()
	{
		Scene scene = Game.start();
		scene.run("tap");
		Assert.False(Stt.rungame);
		scene.run("btnplay");
		scene.run("tap");
		Assert.True(Stt.rungame);
		Assert.False(scene.tapfirst.activeSelf);
	}

	[Fact]
	public void swipeLaunchesTheBallOncePerRollAndOnlyAfterTheTap()
	{
		Scene scene = Game.start();
		scene.run("btnplay");
		// A swipe before the tap is ignored, and once the ball is rolling a second swipe is
		// ignored too.
		Assert.False(scene.swipe(0.2f));
		scene.run("tap");
		Assert.True(scene.swipe(0.2f));
		Rigidbody body = scene.ball.GetComponent<Rigidbody>();
		Assert.Equal(-10000f, body.velocity.x);
		Assert.Equal(16f, body.velocity.z, 0.001f);
		Assert.Equal(-2e10f, body.angularVelocity.y, 1e5f);
		Assert.Contains("bowlingmove", Game.output.ToString());
		Assert.False(scene.swipe(0.5f));
	}

	[Fact]
	public void tippedPinsAreCountedOnceAndHidden()
	{
		Scene scene = Game.play();
		// Direct calls skip leave and the clock, so the roll has not yet ended.
		scene.swipe(0.1f);
		scene.hit(3);
		Assert.Equal(3, Stt.pin_number);
		Assert.Equal(3, Array.FindAll(scene.pins, p => !p.activeSelf).Length);
		// Showing a counted pin again and stepping once more must not count it twice.
		scene.pins[0].SetActive(true);
		scene.fixedUpdate();
		Assert.Equal(3, Stt.pin_number);
		Assert.Contains("pincollider", Game.output.ToString());
		GameObject effect = scene.pins[9].GetComponent<PinClass>().hitEffect;
		Assert.False(effect.activeSelf);
		// A direct hit on pin 9 shows its effect at the contact point, hence y = 2.
		scene.pins[9].SendMessage("OnCollisionEnter", new Collision { gameObject = scene.ball, contacts = new[] { new ContactPoint { point = new Vector3(1, 2, 3) } } });
		Assert.True(effect.activeSelf);
		Assert.Equal(2f, effect.transform.position.y);
	}

	[Fact]
	public void endOfRollCountsTheTurnOnceAndResetsBallAndPins()
	{
		Scene scene = Game.play();
		scene.swipe(0.1f);
		scene.hit(3);
		scene.leave();
		// A second leave in the same roll must not add another turn.
		scene.leave();
		Assert.Equal(1, Stt.turn);
		// The ball is moved away before the clock runs, so the reset to x = 20 can be seen.
		scene.ball.transform.position = new Vector3(-30, 0, 9);
		MonoBehaviour.AdvanceClock(4);
		Assert.Equal("3", Game.cell(scene, 0));
		Assert.Equal(3, Array.FindAll(scene.pins, p => !p.activeSelf).Length);
		Assert.Equal(20f, scene.ball.transform.position.x);
		Assert.InRange(scene.ball.transform.position.z, -2f, 2f);
		Assert.Equal(0f, scene.ball.GetComponent<Rigidbody>().velocity.x);
		// After the first roll of a frame the fallen pins stay hidden and reloadpin is not yet
		// printed; the second roll starts frame 2 with all pins back, and a strike alone ends
		// frame 2.
		Assert.DoesNotContain("reloadpin", Game.output.ToString());
		Game.roll(scene, 2);
		Assert.Equal(2, Stt.frame);
		Assert.All(scene.pins, p => Assert.True(p.activeSelf));
		Assert.Contains("reloadpin", Game.output.ToString());
		Game.roll(scene, 10);
		Assert.Equal(3, Stt.frame);
	}

	[Fact]
	public void scoreSheetShowsEachRollAndItsRating()
	{
		Scene scene = Game.play(7);
		Assert.Equal("normal", scene.t_effect.text);
		Game.roll(scene, 2);
		Assert.Equal(new[] { "7", "2", "9" }, new[] { Game.cell(scene, 0), Game.cell(scene, 1), Game.cell(scene, 2) });
		// Rolling 0 then 10 makes a spare in frame 2, rated good; the next 10 is a strike, rated
		// perfect.
		Game.roll(scene, 0);
		Assert.Equal("fail", scene.t_effect.text);
		Game.roll(scene, 10);
		Assert.Equal("good", scene.t_effect.text);
		Game.roll(scene, 10);
		Assert.Equal("perfect", scene.t_effect.text);
		Assert.True(scene.t_effect.enabled);
		MonoBehaviour.AdvanceClock(1);
		Assert.False(scene.t_effect.enabled);
	}

	[Fact]
	public void gameOverShowsScoreAndKeepsTheHighestBest()
	{
		Scene scene = Game.play(Game.repeat(10, 11));
		Assert.True(scene.panelgameover.activeSelf);
		Assert.Equal("300", scene.scorecontrol.t_scorecurrent.text);
		Assert.Equal("300", scene.scorecontrol.t_scorehight.text);
		string output = Game.output.ToString();
		Assert.Contains("ad: interstitial shown", output);
		// Game over turns the music to 0 and then plays endgame, as the last two output lines.
		Assert.EndsWith("music_nen volume 0\nsound: endgame volume 1\n", output.Replace("\r", ""));
		Assert.Equal(1, Stt.frame);
		scene.run("btnok");
		scene.run("btnplay");
		scene.run("tap");
		// A second, scoreless game leaves the best of 300 in place, both on screen and in prefs.
		Game.roll(scene, Game.repeat(0, 22));
		Assert.Equal("0", scene.scorecontrol.t_scorecurrent.text);
		Assert.Equal("300", scene.scorecontrol.t_scorehight.text);
		Assert.Equal(300, PlayerPrefs.GetInt(CSDL.score));
	}

	[Fact]
	public void okButtonClearsTheSheetForTheNextGame()
	{
		Scene scene = Game.play(Game.repeat(10, 11));
		scene.run("btnok");
		Assert.True(scene.group_button.activeSelf);
		Assert.False(scene.panelgameover.activeSelf);
		Assert.False(scene.scorecontrol.t_scorecurrent.enabled);
		Assert.All(scene.scorecontrol.score_turn, t => Assert.Equal("", t.text));
		scene.run("btnplay");
		scene.run("tap");
		// Each cell holds one frame's score: 3 and 4 give 7 in cell 2, and 2 and 2 give 4 in cell
		// 5.
		Game.roll(scene, 3, 4, 2, 2);
		Assert.Equal("7", Game.cell(scene, 2));
		Assert.Equal("4", Game.cell(scene, 5));
	}

	[Fact]
	public void soundButtonsSaveTheSettingAndSwap()
	{
		Scene scene = Game.start();
		// Pressing btnsoundon saves 0 and swaps to soundoff, so the next click plays at volume 0;
		// btnsoundoff reverses both.
		scene.run("btnsoundon");
		Assert.Equal(0, PlayerPrefs.GetInt(CSDL.sound));
		Assert.True(scene.soundoff.activeSelf);
		Assert.False(scene.soundon.activeSelf);
		scene.run("btnplay");
		Assert.Contains("buttonclick volume 0", Game.output.ToString());
		scene.run("btnsoundoff");
		Assert.Equal(1, PlayerPrefs.GetInt(CSDL.sound));
		Assert.True(scene.soundon.activeSelf);
		Assert.False(scene.soundoff.activeSelf);
		Assert.EndsWith("music_nen volume 0.3\nsound: buttonclick volume 1\n", Game.output.ToString().Replace("\r", ""));
	}

	[Fact]
	public void likeButtonOpensTheStorePage()
	{
		Game.start().run("btnlike");
		Assert.Contains("open url: market://details?id=com.example.game", Game.output.ToString());
	}

	[Fact]
	public void leaderboardShowsTheBestReported()
	{
		Scene scene = Game.play(Game.repeat(10, 11));
		scene.run("btnleaderboard");
		Assert.Contains("leaderboard: best 300", Game.output.ToString());
	}

	[Fact]
	public void escapeQuits()
	{
		Scene scene = Game.start();
		// A step without Escape held does not quit.
		scene.fixedUpdate();
		Assert.False(Application.quitRequested);
		scene.run("esc");
		Assert.True(Application.quitRequested);
	}
}
