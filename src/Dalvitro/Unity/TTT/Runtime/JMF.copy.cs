namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Read-only description of a chart, exposing its size mode, name, rating, mods and related
    /// song data.
    /// </summary>
    public interface JMF
    {
        #region Public Properties

        /// <summary>
        ///     Gets the chart size mode.
        /// </summary>
        /// <value>
        ///     The chart size mode.
        /// </value>
        LMF.KMF QC
        {
            get;
        }

        /// <summary>
        ///     Gets the name.
        /// </summary>
        /// <value>
        ///     The name.
        /// </value>
        string RC
        {
            get;
        }

        /// <summary>
        ///     Gets the star rating.
        /// </summary>
        /// <value>
        ///     The star rating.
        /// </value>
        float SC
        {
            // The star rating is a float, so comparisons on it should allow for rounding.
            get;
        }

        /// <summary>
        ///     Gets the mods.
        /// </summary>
        /// <value>
        ///     The mods.
        /// </value>
        string TC
        {
            get;
        }

        /// <summary>
        /// Gets the UC.
        /// </summary>
        /// <value>
        /// The UC.
        /// </value>
        string UC
        {
            get;
        }

        /// <summary>
        /// Gets the VC.
        /// </summary>
        /// <value>
        /// The VC.
        /// </value>
        string VC
        {
            get;
        }

        /// <summary>
        /// Gets the WC.
        /// </summary>
        /// <value>
        /// The WC.
        /// </value>
        NMF WC
        {
            // WC, ZC and PC link the chart to other contracts; only getters exist, so callers
            // cannot change them through this interface.
            get;
        }

        /// <summary>
        /// Gets the XC.
        /// </summary>
        /// <value>
        /// The XC.
        /// </value>
        int XC
        {
            get;
        }

        /// <summary>
        /// Gets a value indicating whether YC.
        /// </summary>
        /// <value>
        ///   <c>true</c> if YC; otherwise, <c>false</c>.
        /// </value>
        bool YC
        {
            get;
        }

        /// <summary>
        /// Gets the ZC.
        /// </summary>
        UMG ZC
        {
            get;
        }

        /// <summary>
        /// Gets the PC.
        /// </summary>
        /// <value>
        /// The PC.
        /// </value>
        YMF PC
        {
            get;
        }

        #endregion
    }
}
