using UnityEngine;
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats {
    /// <summary>
    /// Interact with Game Play Stats.
    /// </summary>
    public interface Stats {
        
        /// <summary>
        ///  for a specific player</summary>
        /// <param name="arg_GoogleApiClient_1"> 
        /// <para>
        /// 
        /// </para>
        /// </param>
        /// <param name="arg_bool_2"> 
        /// <para>
        /// 
        /// </para>
        /// </param>
        /// <returns>     
        /// <para>
        /// 
        /// </para>
        /// </returns>
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
    }

    /// <summary>
    /// </summary>
    public interface Stats_LoadPlayerStatsResult : Result {
        
        /// <returns> 
        /// <para>
        /// 
        /// </para>
        /// </returns>
        PlayerStats getPlayerStats();
    }
}
