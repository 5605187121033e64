namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// Anything returned by a Play Games call that carries a Status.
	/// </summary>
	public interface Result
	{
		Status getStatus();
	}
}
