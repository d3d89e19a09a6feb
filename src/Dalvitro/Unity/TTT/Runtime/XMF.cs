namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Adds a single string getter on top of EMF.
    /// </summary>
    public interface XMF : EMF
    {
        #region Public Methods and Operators
        /// <summary>
        /// Gets the HB value.
        /// </summary>
        /// <returns> The <see cref="string" />. </returns>
        string HB();

        #endregion
    }
}
