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
    public static class UNG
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
        public static void AB(string message, params object[] args)
        {
            // The message is formatted by LJF.CB and then written as a normal console entry.
            UnityEngine.Debug.Log(LJF.CB(message, args));
        }

        [PublicAPI]
        public static void BB(string message, params object[] args)
        {
            // Same formatting as AB, but written at error severity.
            UnityEngine.Debug.LogError(LJF.CB(message, args));
        }

        [PublicAPI]
        public static void CB(string message, params object[] args)
        {
            // Same formatting as AB, but written at warning severity.
            UnityEngine.Debug.LogWarning(LJF.CB(message, args));
        }
        #endregion
    }
}
