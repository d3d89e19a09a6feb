namespace Dalvitro.Unity.TTT.Runtime
{
    #region Using Directives

    using System;

    #endregion

    /// <summary>
    /// Loader for asset bundles and scenes; disposing is expected to release what it loaded.
    /// </summary>
    public interface LNG : System.IDisposable
    {
        #region Public Methods and Operators

        /// <summary>
        /// Loads the specified assetbundle.
        /// </summary>
        /// <param name="assetbundle">
        /// The assetbundle.
        /// </param>
        void FB(string assetbundle);

        /// <summary>
        /// Loads the scene async.
        /// </summary>
        /// <param name="scene">
        /// The scene.
        /// </param>
        /// <param name="callback">
        /// The callback.
        /// </param>
        /// <returns>
        /// The <see cref="RNF"/>.
        /// </returns>
        RNF GB(string scene, Action<string[]> callback);

        /// <summary>
        /// Loads the scene async.
        /// </summary>
        /// <param name="scene">
        /// The scene.
        /// </param>
        /// <param name="callback">
        /// The callback.
        /// </param>
        /// <returns>
        /// The <see cref="RNF"/>.
        /// </returns>
        RNF HB(string scene, Action<string[]> callback);

        #endregion
    }
}
