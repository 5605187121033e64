using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as a fresh launch would and loads the example's scene.</summary>
static class Game
{
	public static StringWriter output;

	public static Scene start(bool keepSettings = false)
	{
		if (!keepSettings) PlayerPrefs.DeleteAll();
		Stt.clickrun = false;
		Stt.rungame = false;
		Stt.pin_number = 0;
		Stt.frame = 1;
		Stt.turn = 0;
		Application.quitRequested = false;
		AdmobControl.instance = new AdmobControl();
		Plugin.GameServiceController.instance = new Plugin.GameServiceController();
		output = new StringWriter();
		Console.SetOut(output);
		return new Scene();
	}

	/// <summary>Starts a game from the menu and rolls each count of pins in turn.</summary>
	public static Scene play(params int[] rolls)
	{
		Scene scene = start();
		scene.run("btnplay");
		scene.run("tap");
		roll(scene, rolls);
		return scene;
	}

	public static void roll(Scene scene, params int[] rolls)
	{
		foreach (int n in rolls) scene.run("swipe 0.1 " + n);
	}

	public static int[] repeat(int pins, int times)
	{
		int[] rolls = new int[times];
		Array.Fill(rolls, pins);
		return rolls;
	}

	public static string cell(Scene scene, int i)
	{
		return scene.scorecontrol.score_turn[i].text;
	}
}
