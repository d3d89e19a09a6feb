using UnityEngine;

namespace Dalvitro.Unity.TTT
{
    #region Temporary monitoring area

    /// <summary>
    /// Useful things used during development, often for testing and calibration or measurement.
    /// </summary>
    public static partial class Debug
    {
        /// <summary>
        /// A general logging hook. Log has an empty body, so the format string and arguments are
        /// never evaluated.
        /// </summary>
        public static class Temp
        {
            public static void Initialise()
            {
            }

            public static void Dispose()
            {
            }

            /// <summary>
            /// The args array is never read, so a format string whose placeholders don't match the
            /// arguments raises no error.
            /// </summary>
            public static void Log(string s, params object[] args)
            {
            }
        }
    }

    #endregion
}
