namespace Dalvitro.Unity.TTT.Runtime
{
    using global::System;

    /// <summary>
    ///     Information popup running an action once closed.
    /// </summary>
    public sealed class VerbosePopup : ScorePopup
    {
        /// <summary>
        ///     Ok side-code.
        /// </summary>
        private readonly Action ok;

        /// <summary>
        ///     Initializes a new instance of the <see cref="VerbosePopup" /> class.
        /// </summary>
        public VerbosePopup(
            Action ok,
            NJF localize,
            bool isRanked,
            int width = 18,
            int height = 14)
            : base(localize, isRanked, width, height)
        {
            this.ok = ok;
            // Sets the depth before the panel is created in NS, which uses this depth plus one.
            this.QO = 5f;
            this.NDB(this.Close);
        }

        /// <summary>
        ///     Create the constant popup label, button and panel.
        /// </summary>
        protected override void NS()
        {
            base.NS();
            var content = this.localize.BB.IB;
            var contentKey = this.localize.AB.IB;
            float? contentWidth = NG.BB(NG.BB(550f));
            var expand = true;

            // Both the button and the dismiss action close the popup, so either one leads to ok
            // being run.
            this.AddContent(new FVF(
                               content,
                               contentKey,
                               this.Close,
                               contentWidth,
                               expand,
                               null,
                               this.Close));
        }

        /// <summary>
        ///     Close this instance.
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
            // ok runs before Dispose, so the callback can still use the popup.
            this.GQ();
            this.ok();
            this.Dispose();
        }
    }
}
