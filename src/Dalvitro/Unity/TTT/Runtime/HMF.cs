namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Adds three string getters on top of EMF's JB and KB.
    /// </summary>
    public interface HMF : EMF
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
