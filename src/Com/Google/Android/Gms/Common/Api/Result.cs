using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api {
    /// <summary>
    /// Abstraction of a response from a PendingResult
    /// </summary>
    public interface Result {
        
        /// <returns> The Status from performing an action. This can be called multiple times, and is never
        /// null.
        /// <para>
        /// </para>
        /// </returns>
        Status getStatus();
    }
}
