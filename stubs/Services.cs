// Stand-ins for outside services: the ad service (AdmobControl), the Play Games leaderboard
// (Plugin.GameServiceController) and a Play services type (Status). Nothing is sent anywhere:
// each prints what it would show.
using System;

public class AdmobControl
{
	public static AdmobControl instance = new AdmobControl();
	bool loaded;

	public void RequestInterstitial()
	{
		loaded = true;
		Console.WriteLine("ad: interstitial loaded");
	}

	public void showInterstitial()
	{
		if (!loaded) return;
		loaded = false;
		Console.WriteLine("ad: interstitial shown");
	}
}

namespace Plugin
{
	public class GameServiceController
	{
		public static GameServiceController instance = new GameServiceController();
		int best;

		public void ReportScore(int score) { best = Math.Max(best, score); }
		public void ShowLeaderboard() { Console.WriteLine("leaderboard: best " + best); }
	}
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}
}
