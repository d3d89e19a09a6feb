namespace Dalvitro.Unity.TTT.Runtime
{
    #region Using Directives

    using JetBrains.Annotations;
    using UnityEngine;

    #endregion

    /// <summary>
    ///     The console logging command utility.
    /// </summary>
    [PublicAPI]
    public static class ConsoleLog
    {
        #region Static Methods

        /// <summary>
        ///     Logs the specified message.
        /// </summary>
        /// <param name="message">
        ///     The message.
        /// </param>
        /// <param name="args">
        ///     The arguments to be formatted into the message.
        /// </param>
        [PublicAPI]
        public static void Log(string message, params object[] args)
        {
            // The message is formatted by LJF.Format and then written as a normal console entry.
            UnityEngine.Debug.Log(StringFormatHelpers.Format(message, args));
        }

        [PublicAPI]
        public static void LogError(string message, params object[] args)
        {
            // Same formatting as Log, but written at error severity.
            UnityEngine.Debug.LogError(StringFormatHelpers.Format(message, args));
        }

        [PublicAPI]
        public static void LogWarning(string message, params object[] args)
        {
            // Same formatting as Log, but written at warning severity.
            UnityEngine.Debug.LogWarning(StringFormatHelpers.Format(message, args));
        }
        #endregion
    }
}
