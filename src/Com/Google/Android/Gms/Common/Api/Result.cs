using UnityEngine;

// Generated file. Do not modify by hand.

namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Represents the final result of invoking an API method.
    /// </summary>
    public interface Result
    {

        /// <summary>
        /// Returns the Status for the result.
        /// </summary>
        Status getStatus();
    }

    /// <summary>
    /// A result callback interface.
    /// </summary>
    public interface ResultCallback<R> where R : Result
    {

        /// <summary>
        /// Called when the result is ready.
        /// </summary>
        void onResult(R param_Result_1);
    }
}
