namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// Receives the result of a Play Games call once it completes.
	/// </summary>
	public interface ResultCallback<R> where R : Result
	{
		void onResult(R result);
	}
}
