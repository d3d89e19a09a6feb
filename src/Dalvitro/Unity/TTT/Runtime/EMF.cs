namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base contract shared by HMF, XMF, FMG and GMG.
    /// </summary>
    public interface EMF
    {
        #region Public Methods and Operators

        /// <summary>
        /// Gets the JB value.
        /// </summary>
        /// <returns> The <see cref="string" />. </returns>
        string JB();

        /// <summary>
        /// Gets the KB value.
        /// </summary>
        /// <returns> The <see cref="int" />. </returns>
        int KB();

        #endregion
    }
}
