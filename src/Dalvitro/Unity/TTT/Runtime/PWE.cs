/*
 * Details screen for one event. NS loads three atlases and the event picture, then builds the
 * panel with its titles, a close button and a condition list filled from the QWE details. MS
 * places the panel at -VHG.PB and tweens it in, then shows the close button once the panel lands.
 * Closing tweens the panel back to VHG.PB, invokes the caller's callback and disposes the screen.
 * FR releases the loaded images, the view and the list.
 */
using System;
using U = UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class PWE : KVE<NTF>, RCB, QCB, IDisposable {
        private readonly QWE m_Details;
        private readonly Action m_OnClosed;
        private readonly SDF m_Texts;

        private TOD m_CloseButton;
        private HM m_EventImage;
        private AI m_View;
        private CHC m_Panel;
        private HM m_FirstAtlas;
        private HM m_SecondAtlas;
        private HM m_ListAtlas;
        private UCF m_ConditionList;

        /// <summary>
        /// The model is a new NTF. The caller supplies the details, a callback to run after
        /// closing, and the text set used for the title.
        /// </summary>
        public PWE(QWE i_Details, Action i_OnClosed, SDF i_Texts) : base(new NTF()) {
            this.m_Details = i_Details;
            this.m_OnClosed = i_OnClosed;
            this.m_Texts = i_Texts;
        }

        private static TOD CreateCloseButton(OD i_Parent, Action i_OnClick) => TOD.OX(i_OnClick, GG.BB(GG.BB(50f)), null, i_Parent, 3f);

        private static CHC CreatePanel(OD i_Parent) => CHC.CT(new IG(0f, 0f), 22, 15, i_Parent, "Panel", 1f);

        /// <summary>
        /// The main title uses heading style and left alignment. The event title uses body style,
        /// right alignment and the title from QWE.
        /// </summary>
        private static void CreateTitles(OD i_Parent, string i_Title, string i_EventTitle) {
            YHC.XR("Title", i_Title, XGC.QB, null, NG.BB(NG.BB(102f)), i_Parent, MG.CB(new MG(18f, -45f)), null, 5f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(750f)), null, GHC.Heading, XHC.Left, ZHC.Middle, 10.045455f, null, null, NG.BB(NG.BB(4.08f)), null, null, null, null, null, null, false);
            YHC.XR("Event Title", i_EventTitle, null, LQ.JN.DB, NG.BB(NG.BB(46f)), i_Parent, MG.CB(new MG(530f, 80f)), null, 5f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(400f)), null, GHC.Body, XHC.Right, ZHC.Middle, null, null, null, NG.BB(NG.BB(4.6f)), null, null, null, null, null, null, false);
        }

        protected override void MS(Action i_OnShown) {
            // Before the tween, the panel is set to -VHG.PB, so it slides from there to 60 over
            // 0.5 s after a 0.1 s delay.
            this.FQ();
            ((QD)this.m_View).LM = (float)FG.BB(FG.BB(84f));
            ((QD)this.m_Panel).MM = (float)(-VHG.PB);
            ((QD)this.m_View).SM(0f);
            ZH.QB(this.m_Panel, 0.1f, iTween.EaseType.easeOutQuad, true, null, 0.5f, null, GG.BB(GG.BB(60f)), null, iTween.LoopType.none, () => {
                // The close button is revealed only after the panel lands; GQ and i_OnShown run
                // after that.
                this.m_CloseButton.VQ(0f, 0.4f, true, null);
                this.GQ();
                i_OnShown();
            }, null);
        }

        protected override void FR() {
            EM.AB<HM>(this.m_SecondAtlas);
            EM.AB<HM>(this.m_EventImage);
            EM.AB<HM>(this.m_FirstAtlas);
            EM.AB<HM>(this.m_ListAtlas);
            IJ.AB(this.m_View);
            IJ.AB(this.m_ConditionList);
        }

        protected override void NS() {
            this.m_View = new AI("ArcadeEventDetailsView", null, null, null, null, 0f);
            this.m_FirstAtlas = new IM(LQ.LO.AB, LQ.KQ.OO.XD, null).LB();
            this.m_SecondAtlas = new IM(LQ.LO.AB, LQ.KQ.OO.RD, null).LB();
            this.m_ListAtlas = new IM(LQ.LO.AB, LQ.KQ.OO.SD, null).LB();
            this.m_Panel = PWE.CreatePanel(this.m_View);
            // The event picture is chosen by the event id FB through WE.QB.
            this.m_EventImage = new IM(LQ.LO.AB, KVE<NTF>.WE.QB(this.m_Details.FB), null).LB();
            JVF.FB(this.m_Panel, this.m_EventImage.OB, null, MG.CB(new MG(8f, 12f)), null, default(U.Vector3), 2f, 1f, "Picture", default(MM));
            PWE.CreateTitles(this.m_Panel, this.m_Texts.CB.IB, this.m_Details.GB);
            this.m_CloseButton = PWE.CreateCloseButton(this.m_View, this.StartClosing);
            this.CreateConditionList();
            ((QD)this.m_View).RM(0f);
        }

        /// <summary>
        /// The panel tween lasts 0.5 s, and FinishClosing runs only when it ends.
        /// </summary>
        private void StartClosing() {
            ZH.QB(this.m_Panel, null, iTween.EaseType.easeInQuad, null, null, 0.5f, null, (float)VHG.PB, null, iTween.LoopType.none, this.FinishClosing, null);
            this.m_CloseButton.XQ(0f, 0.4f);
        }

        private void CreateConditionList() {
            // Passes the title, the current entry and both collections from QWE into the list
            // model, with false as the last argument.
            this.m_ConditionList = new UCF(new XCF(this.m_Details.GB, this.m_Details.JB, this.m_Details.HB, this.m_Details.IB, false), this.m_Panel, this.m_ListAtlas);
        }

        private void FinishClosing() {
            // The callback runs before Dispose, so it still sees the screen undisposed.
            this.m_OnClosed();
            this.Dispose();
        }
    }
}
