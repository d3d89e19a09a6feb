namespace Dalvitro.Unity.TTT.Runtime
{
    using global::System;

    /// <summary>
    ///     The warning popup with confirm and cancel actions.
    /// </summary>
    public sealed partial class WarningPopup : ScorePopup
    {
        /// <summary>
        ///     Is the popup need destroy at the end of close.
        /// </summary>
        private readonly bool destroy;

        /// <summary>
        ///     The width of the text.
        /// </summary>
        private readonly float? text2Width;

        /// <summary>
        ///     The side-code to run when cancelled.
        /// </summary>
        private readonly Action cancel;

        /// <summary>
        ///     The side-code to run when user data is OK.
        /// </summary>
        private readonly Action ok;

        /// <summary>
        ///     Initializes a new instance of the <see cref="WarningPopup" /> class.
        /// </summary>
        public WarningPopup(NJF localize, Action ok = null, Action cancel = null, bool destroy = true, int width = 18, int height = 10, float? text2Width = null)
            : base(localize, false, width, height)
        {
            this.destroy = destroy;
            this.text2Width = text2Width;
            this.ok = ok;
            this.cancel = cancel;
            // This depth is above the verbose popup's depth of 5, so a warning draws in front of
            // it.
            this.QO = 16f;
            this.NDB(this.Close);
        }

        /// <summary>
        ///     Create popup components.
        /// </summary>
        protected override void NS()
        {
            base.NS();
            var content = this.localize.BB.IB;
            var contentKey = this.localize.AB.IB;
            // An explicit text width overrides the default 550.
            float? contentWidth = this.text2Width ?? NG.BB(NG.BB(550f));
            var expand = true;

            // The confirm button uses LMB, while dismissing goes through Close, which runs cancel.
            this.AddContent(new QXF(
                               content,
                               contentKey,
                               this.LMB,
                               this.Close,
                               contentWidth,
                               expand));
        }

        /// <summary>
        ///     Close the popup.
        /// </summary>
        private void Close()
        {
            this.Close(this.CloseComplete);
        }

        /// <summary>
        ///     Finish the close popup.
        /// </summary>
        private void CloseComplete()
        {
            // Runs cancel when it is set; ok is not used in this path. The popup is disposed even
            // when destroy is false.
            NCG.AB(this.cancel);
            this.Dispose();
            this.GQ();
        }
    }
}
