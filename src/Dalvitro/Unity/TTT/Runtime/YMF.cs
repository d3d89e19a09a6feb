namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Per-difficulty data exposed through JMF.PC and SMG's selector.
    /// </summary>
    public interface YMF
    {
        #region Public Properties

        /// <summary>
        /// Gets the EB.
        /// </summary>
        /// <value>
        /// The EB.
        /// </value>
        int EB
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating whether FB.
        /// </summary>
        /// <value>
        /// <c>true</c> if FB; otherwise, <c>false</c>.
        /// </value>
        bool FB
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating whether GB.
        /// </summary>
        /// <value>
        /// <c>true</c> if GB; otherwise, <c>false</c>.
        /// </value>
        bool GB
        {
            get;
        }

        /// <summary>
        /// Gets the HB.
        /// </summary>
        /// <value>
        /// The HB.
        /// </value>
        ZMF HB
        {
            get;
        }

        #endregion
    }
}
