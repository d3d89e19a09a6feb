namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Same shape as HMF and FMG, but a distinct type.
    /// </summary>
    public interface GMG : EMF
    {
        #region Public Methods and Operators
        /// <summary>
        /// Gets the HB value.
        /// </summary>
        /// <returns> The <see cref="string" />. </returns>
        string HB();

        /// <summary>
        /// Gets the IB value.
        /// </summary>
        /// <returns> The <see cref="string" />. </returns>
        string IB();

        /// <summary>
        /// Gets the LB value.
        /// </summary>
        /// <returns> The <see cref="string" />. </returns>
        string LB();

        #endregion
    }
}
