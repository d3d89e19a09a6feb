/*
 * Enums for the Adjust purchase SDK covering environment, log level and verification state.
 */
using UnityEngine;

namespace com.adjust.sdk.purchase {
    /* ADJPEnvironment.cs data structure. */
    public enum ADJPEnvironment {
        Sandbox,
        Production
    };

    /* ADJPLogLevel.cs data structure. */
    public enum ADJPLogLevel {
        /// <summary>
        /// Log levels start at 1, so the default zero value of this enum matches no named level.
        /// </summary>
        Verbose = 1,
        Debug = 2,
        Info = 3,
        Warn = 4,
        Error = 5,
        Assert = 6
    };

    /* ADJPVerificationState.cs data structure. */
    public enum ADJPVerificationState {
        ADJPVerificationStatePassed = 0,
        ADJPVerificationStateFailed = 1,
        ADJPVerificationStateUnknown = 2,
        ADJPVerificationStateNotVerified = 3
    };

}
