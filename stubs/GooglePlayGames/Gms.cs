// Stand-in for the Java wrapper types of Google Play services (Com.Google.Android.Gms) that the plug-in fragments in src name.
namespace Com.Google.Android.Gms.Common.Api
{
	public class GoogleApiClient {}
	public class PendingResult<R> {}
	public class Status {}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface PlayerStats {}
	public class Stats_LoadPlayerStatsResultObject {}
}
