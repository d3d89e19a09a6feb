namespace Dalvitro.Unity.TTT.Runtime
{
    using global::System;

    /// <summary>
    ///     The score explanation popup.
    /// </summary>
    public class ScorePopup : KVE<NTF>, PDB, QCB, IDisposable
    {
        /// <summary>
        ///     Whether the popup is disposed at the end of its close.
        /// </summary>
        private readonly bool isRanked;

        /// <summary>
        ///     The panel height.
        /// </summary>
        private readonly int height;

        /// <summary>
        ///     The panel width.
        /// </summary>
        private readonly int width;

        /// <summary>
        ///     The panel position.
        /// </summary>
        private readonly IG panelPosition;

        /// <summary>
        ///     The localization.
        /// </summary>
        protected readonly NJF localize;

        /// <summary>
        ///     The panel.
        /// </summary>
        private MKF panel;

        /// <summary>
        ///     The background.
        /// </summary>
        private BPD.APD background;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ScorePopup" /> class.
        /// </summary>
        protected ScorePopup(NJF localize, bool isRanked, int width, int height)
            : base(new NTF())
        {
            this.localize = localize;
            this.isRanked = isRanked;
            this.height = height;
            this.width = width;
            // The x position shrinks by 18 units for each width step, to keep wider panels
            // centred. For example, width 18 gives 500 - 18*19 = 158 before scaling.
            this.panelPosition = new IG((float)FG.BB(FG.BB((float)(500 - (18 * (width + 1))))), (float)OG.BB(OG.BB(95f)));
        }

        /// <summary>
        ///     Close the explanation of score popup.
        /// </summary>
        /// <param name="complete">The complete.</param>
        protected void Close(Action complete)
        {
            this.FQ();
            this.LDB();
            // The panel closes first. After that, the callback runs complete and, for ranked
            // popups, disposes the popup.
            this.panel.CR(() =>
                          {
                              ZF.BB(complete);
                              if (this.isRanked)
                              {
                                  this.Dispose();
                              }
                          });
            TR.MB.FD().WB(0f);

            // The background is only created in MS, so a popup closed before it was opened has
            // none to fade out.
            if (this.background is null)
            {
                return;
            }

            this.background.CB(0f, 0.4f);
        }

        /// <summary>
        ///     Opens the popup.
        /// </summary>
        protected override void MS(Action complete)
        {
            // GQ and complete run only after the panel has finished opening.
            this.panel.ER(() =>
                          {
                              this.GQ();
                              complete();
                          });
            TR.MB.GD().WB(0f);
            // The background is placed at this popup's depth, and the panel sits one unit above
            // it.
            this.background = BPD.BB(0f, 0.4f, 0.8f, this.QO, null, null);
        }

        /// <summary>
        ///     Destroys this instance.
        /// </summary>
        protected override void FR()
        {
            IJ.AB(this.panel);
            IJ.AB(this.background);
        }

        /// <summary>
        ///     Create the popup panel.
        /// </summary>
        protected override void NS()
        {
            this.FQ();
            this.panel = MKF.XR(
                this.width,
                this.height,
                new EVF(),
                this.panelPosition,
                null,
                OL.FB,
                this.QO + 1f,
                "ServiceExplanation");
        }

        /// <summary>
        ///     Adds a content to the panel.
        /// </summary>
        /// <param name="content">The content.</param>
        protected void AddContent(EKF content)
        {
            this.panel.MBB(content);
        }
    }
}
