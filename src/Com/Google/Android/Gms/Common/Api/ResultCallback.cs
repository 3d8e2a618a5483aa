using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api {
    /// <summary>
    /// Implement this interface to execute code when a PendingResult is completed.
    /// <para>
    /// </para>
    /// </summary>
    public interface ResultCallback<R> where R : Result {

        /// <summary>
        /// Method called when the Result is ready.
        /// <para>
        /// When this method is called, the request is complete and this callback cannot
        /// be invoked again. In particular, the Result object passed as a parameter to
        /// this method can be released by calling Release().
        /// </para>
        /// </summary>
        /// <param name="arg_Result_1">The Result object returned by the API.
        /// <para>
        /// 
        /// </para>
        /// </param>
        void onResult(R arg_Result_1);
    }
}
