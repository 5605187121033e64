namespace Com.Google.Android.Gms.Games.Stats {
	/// <summary>
	/// Player statistics returned by Play Games services, as averages, counts and percentiles.
	/// </summary>
	public interface PlayerStats
		{

		float getAverageSessionLength();
		float getChurnProbability();
		int getDaysSinceLastPlayed();
		int getNumberOfPurchases();
		int getNumberOfSessions();
		float getSessionPercentile();
		float getSpendPercentile();
		}
}
