namespace Dalvitro.Unity.TTT.Runtime
{
    #region Using Directives


    #endregion

    /// <summary>
    /// Text writer contract; Dispose comes from IDisposable, so implementers own the release of the
    /// underlying output.
    /// </summary>
    public interface ITextWriter : System.IDisposable
    {
        #region Public Properties

        /// <summary>
        ///     Gets or sets a value indicating whether [auto flush].
        /// </summary>
        /// <value>
        ///     <see langword="true" /> if [auto flush]; otherwise, <see langword="false" />.
        /// </value>
        bool AutoFlush { get; set; }

        /// <summary>
        ///     Gets a value indicating whether is open.
        /// </summary>
        /// <value>
        ///     <see langword="true" /> if is open; otherwise, <see langword="false" />.
        /// </value>
        bool IsOpen { get; }

        /// <summary>
        ///     Gets or sets the line delimeter.
        /// </summary>
        /// <value>
        ///     The line delimeter.
        /// </value>
        string LineDelimiter { get; set; }

        #endregion

        #region Public Members

        /// <summary>
        /// Members are used as declared; their exact behaviour is defined by the implementers.
        /// </summary>
        void EK();

        void DK();
        #endregion
    }
}
