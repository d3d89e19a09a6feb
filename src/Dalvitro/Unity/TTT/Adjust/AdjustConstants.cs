using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Adjust
{
    /// <summary>
    /// Constants for use with Adjust tool.
    /// </summary>
    public static class AdjustConstants
    {
        #region Constants

        // ReSharper disable once InconsistentNaming
        /// <summary>
        /// Our API token for Adjust.
        /// </summary>
        public const string AppToken = "YOUR_ADJUST_APP_TOKEN";

        /// <summary>
        /// Our developer payload key for Android purchase verification.
        /// </summary>
        public const string PurchaseVerificationAndroidDevPayloadKey =
            "YOUR_PURCHASE_VERIFICATION_PAYLOAD_KEY";

        #endregion
    }

    /// <summary>
    /// The verification state of an Android purchase.
    /// </summary>
    /// <remarks>
    /// 0 = verification passed, 1 = verification failed, 2 = unknown (i.e. verification system failure), 3 = not verified
    /// </remarks>
    public enum PurchaseVerificationState
    {
        /// <summary>
        /// The remarks list only codes 0 to 3. NotSupported is a fifth member, value 4, with no
        /// code given in the remarks.
        /// </summary>
        Passed,
        Failed,
        Unknown,
        NotVerified,
        NotSupported
    }
}
