using UnityEngine;

namespace Com.Google.Android.Gms.Games.Stats {
    /// <summary>
    /// A collection of historical and predictive analytics metrics for a specific player.
    /// <para>
    /// Data will be made available approximately 72 hours after a player's first
    /// session. Any fields whose values cannot be determined will contain
    /// Constants.STATS_VALUE_UNKNOWN.
    /// </para>
    /// </summary>
    /// <seealso cref="com.google.android.gms.games.stats.StatsClient.loadPlayerStats">
    /// </seealso>
    /// <seealso cref="com.google.android.gms.games.stats.Stats.PlayerStats">
    /// </seealso>
    /// <seealso cref="Constants  STATS_VALUE_UNKNOWN">
    /// </seealso>
    public interface PlayerStats {
        
        /// <returns> The mean session length in milliseconds. This value is tracked at the device
        /// level rather than shared across devices.
        /// </returns>
        float getAverageSessionLength();
        
        /// <returns> The probability the player will not play the game again for the next 30 days, as
        /// a percent, or Constants.STATS_VALUE_UNKNOWN if the probability could not be
        /// calculated.
        /// </returns>
        float getChurnProbability();
        
        /// <returns> The number of days since the player was last seen, or
        /// Constants.STATS_VALUE_UNKNOWN if never played before.
        /// </returns>
        int getDaysSinceLastPlayed();

        /// <returns> The number of in-app purchases made by the player. This value is tracked at the device
        /// level rather than shared across devices.
        /// </returns>
        int getNumberOfPurchases();

        /// <returns> The number of sessions. This value is tracked at the device level rather than shared
        /// across devices.
        /// </returns>
        int getNumberOfSessions();

        /// <returns> The percentile of the player's session frequency relative to other players of the
        /// same game, or Constants.STATS_VALUE_UNKNOWN if the value could not be determined.
        /// </returns>
        float getSessionPercentile();

        /// <returns> The percentile of the player's historical spend relative to other players of the
        /// same game, or Constants.STATS_VALUE_UNKNOWN if the value could not be determined.
        /// </returns>
        float getSpendPercentile();

        /// <returns> The probability that the player will make any in-app purchases in the next 30 days, as
        /// a percent, or Constants.STATS_VALUE_UNKNOWN if the value could not be determined.
        /// </returns>
        float getSpendProbability();

        /// <returns> The probability the player is one of your top spenders, or
        /// Constants.STATS_VALUE_UNKNOWN if the value could not be determined.
        /// </returns>
        float getHighSpenderProbability();

        /// <returns> The amount of revenue predicted to be received from this player over the next
        /// 28 days, in micro-units of the currency of the LOCAL reporting currency.
        /// If value could not be determined, will contain
        /// Constants.STATS_VALUE_UNKNOWN. Divide by 1,000,000 to determine the whole-unit value.
        /// </returns>
        float getTotalSpendNext28Days();
    }
}
