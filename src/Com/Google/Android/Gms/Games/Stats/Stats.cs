using Com.Google.Android.Gms.Common.Api;

// Generated file. Do not modify by hand.

namespace Com.Google.Android.Gms.Games.Stats
{

    /// <summary>
    /// Result delivered as a result of a call to Stats.loadPlayerStats
    /// Calls to loadPlayerStats(...) will deliver a PlayerStats
    /// object, via this interface.
    /// </summary>
    public interface Stats_LoadPlayerStatsResult : Result
    {

        PlayerStats getPlayerStats();
    }

    /// <summary>
    /// loadPlayerStats answers with a PendingResult, not the stats themselves; getPlayerStats is
    /// read from the result once it completes.
    /// </summary>
    public interface Stats
    {

        /// <summary>
        /// Loads user's Game Stats.
        /// </summary>
        Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient param_GoogleApiClient_1
, bool param_bool_2
);
    }
}
