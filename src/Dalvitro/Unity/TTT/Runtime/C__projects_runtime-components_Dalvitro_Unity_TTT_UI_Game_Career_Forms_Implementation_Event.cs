namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// RWE's methods differ only in a fixed key string, the XGC value, the default coordinates and
    /// a few optional arguments, and all of them hand the same argument layout to YHC.XR. Each
    /// "Value" method sits beside its label method at a similar y and a larger x, for example
    /// ArenaValue at 431 next to Arena at 230. Methods returning YHC pass the XR result back, and
    /// the void ones drop it.
    /// </summary>
    public static class RWE {
        public static YHC AB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "Arena";
            // A caller-supplied position wins, and only when it is null are the default
            // coordinates (230, 255) converted through MG.CB. The argument 3f + YHC.JU(0.1f) is
            // identical in every method of this class.
            return YHC.XR(kNLValue, parent, XGC.MB, null, null, onDown,
                position ?? MG.CB(new MG(230f, 255f)), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                null, default(XHC), null,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static void BB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "ArenaValue";
            // Compared with AB, this passes default(GHC) and ZHC.Center where the label passes
            // null, and it discards the XR result.
            YHC.XR(kNLValue, parent, XGC.NB, null, null, onDown,
                position ?? MG.CB(new MG(431f, 255f)), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                default(GHC), default(XHC), ZHC.Center,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static YHC CB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "Challenger";
            // This is the first call here to fill the slot that AB leaves null, using NG.BB
            // applied twice to 190. The value partner DB uses 380 in the same slot.
            return YHC.XR(kNLValue, parent, XGC.KB, null, null, onDown,
                position ?? MG.CB(new MG(230f, 185f)), null, 3f + YHC.JU(0.1f), null,
                null, null, NG.BB(NG.BB(190f)), null,
                null, default(XHC), null,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static void DB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "ChallengerValue";
            YHC.XR(kNLValue, parent, XGC.LB, null, null, onDown,
                position ?? MG.CB(new MG(431f, 184f)), null, 3f + YHC.JU(0.1f), null,
                null, null, NG.BB(NG.BB(380f)), null,
                null, default(XHC), null,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static YHC EB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "Challenge";
            return YHC.XR(kNLValue, parent, XGC.MB, null, null, onDown,
                position ?? MG.CB(new MG(231f, 288f)), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                null, default(XHC), null,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static void FB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "ChallengeValue";
            // The default x of 362 differs from the 431 or 442 used by the other value methods.
            YHC.XR(kNLValue, parent, XGC.NB, null, null, onDown,
                position ?? MG.CB(new MG(362f, 268f)), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                null, default(XHC), null,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static YHC GB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "EventType";
            return YHC.XR(kNLValue, parent, XGC.MB, null, null, onDown,
                position ?? MG.CB(new MG(230f, 286f)), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                null, default(XHC), null,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static void HB(
            string parent,
            OD onDown,
            float value) {
            const string kNLValue = "EventTypeValue";
            // There is no optional position here, so the caller always supplies x through value.
            // The y is fixed at 286, passed twice through OG.BB and cast to float.
            YHC.XR(kNLValue, parent, XGC.NB, null, null, onDown,
                new IG(value, (float)OG.BB(OG.BB(286f))), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                default(GHC), default(XHC), ZHC.Center,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static YHC IB(
            string parent,
            OD onDown) {
            const string kNLValue = "GameStyle";
            // IB takes no position parameter, so it always places at (231, 316).
            return YHC.XR(kNLValue, parent, XGC.MB, null, null, onDown,
                MG.CB(new MG(231f, 316f)), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                null, default(XHC), null,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static void JB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "GameStyleValue";
            YHC.XR(kNLValue, parent, XGC.NB, null, null, onDown,
                position ?? MG.CB(new MG(442f, 296f)), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                null, default(XHC), null,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static YHC KB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "SessionDetails";
            return YHC.XR(kNLValue, parent, XGC.MB, null, null, onDown,
                position ?? MG.CB(new MG(230f, 285f)), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                null, default(XHC), null,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static void LB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "SessionDetailsValue";
            // Of all these calls, only this one fills the later slot, with 0.8f.
            YHC.XR(kNLValue, parent, XGC.NB, null, null, onDown,
                position ?? MG.CB(new MG(431f, 265f)), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                null, default(XHC), null,
                null, null, null, null, null, null, 0.8f, null,
                null, null, false);
        }

        public static void MB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "EventTitle";
            // EventTitle is the only caller that passes XGC.OB.
            YHC.XR(kNLValue, parent, XGC.OB, null, null, onDown,
                position ?? MG.CB(new MG(228f, 164f)), null, 3f + YHC.JU(0.1f), null,
                null, null, null, null,
                null, default(XHC), null,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }

        public static void NB(
            string parent,
            OD onDown,
            IG? position = null) {
            const string kNLValue = "SubTitle";
            // NB combines ZHC.Center with the NG.BB value built from 615, the largest such value
            // in this class.
            YHC.XR(kNLValue, parent, XGC.KB, null, null, onDown,
                position ?? MG.CB(new MG(231f, 216f)), null, 3f + YHC.JU(0.1f), null,
                null, null, NG.BB(NG.BB(615f)), null,
                null, default(XHC), ZHC.Center,
                null, null, null, null, null, null, null, null,
                null, null, false);
        }
    }

    /// <summary>
    /// TWE picks an HF result from the runtime type of the previous event and drives a page index
    /// stored in ((IQB)SXB.RB).TB. It also opens and tears down a details panel for the event.
    /// </summary>
    public sealed class TWE : VGC<UWE> {
        readonly UCB circlePopup;
        readonly TQC eventPager;
        readonly FIC careerEvent;
        readonly MUC detailsView;
        readonly System.Action onEnd;
        /// <summary>
        /// sessionView and detailsPanel stay null until openDetails runs, and backdropTween stays
        /// unset until IF runs.
        /// </summary>
        LT sessionView;
        UXB detailsPanel;
        /// <summary>
        /// closePopup and touchPipeline both call CB on backdropTween, so IF must run before either
        /// of them.
        /// </summary>
        BPD.YOD backdropTween;

        public TWE(
            System.Action onEnd,
            UCB circlepop,
            FIC prevEvent,
            MUC eventFileDetailsView,
            TDF eventData) : base(false) {
            circlePopup = circlepop;
            this.careerEvent = prevEvent;
            this.detailsView = eventFileDetailsView;
            // Both local functions are captured by eventPager below. leaveProfile reports the
            // screen before passing its callback to RD.PS.
            void moveToChangesState(System.Action onMoveChangesState) {
                RD.CP(onMoveChangesState);
                circlepop.OB(null);
            }
            void leaveProfile(System.Action onLeave) {
                reportScreen();
                RD.PS(onLeave);
                circlepop.QB(0.2f);
            }

            this.onEnd = onEnd;
            // closePopup is registered with circlePopup.PB here, and JF removes it again through
            // MB.
            circlePopup.PB(closePopup);
            // The type checks run in order RIC, SIC, TIC, VIC, and the first match decides which
            // XB builds HF. If prevEvent matches none of them, HF stays null.
            if (prevEvent is RIC cachedData8) HF = AXE.XB(cachedData8, eventData);
            else if (prevEvent is SIC cachedData7) HF = HXE.XB(cachedData7, eventData);
            else if (prevEvent is TIC cachedData6) HF = JXE.XB(cachedData6, eventData);
            else if (prevEvent is VIC cachedData5) HF = LXE.XB(cachedData5, eventData);
            // The lambda writes the pager's chosen index into the same TB field that
            // selectLatestEvent and priorEvent use.
            eventPager = new TQC(moveToChangesState, leaveProfile, i => ((IQB)SXB.RB).TB = i);
        }
        private static void releaseInput() {
            PTC.HB(KB.NB);
            ZC.WC.IB();
        }
        public void IF() {
            reportScreen();
            // IF starts the backdrop tween and then moves the index to the latest event whose FD
            // flag is set.
            circlePopup.NB(0.35f, 0.35f, 0.3f, 0f);
            backdropTween = BPD.AB(0f, 0.4f, 0.6f, null, 0f, null, null);
            selectLatestEvent();
        }
        public void JF() {
            // The null-conditional call tolerates a missing popup. IJ.AB then receives
            // detailsPanel even if openDetails never ran and it is still null.
            circlePopup?.MB(closePopup);
            IJ.AB(RD);
            IJ.AB(detailsPanel);
            IJ.AB(eventPager);
        }
        public void KF() {
            priorEvent();
        }
        public void LF() {
            openDetails();
        }
        /// <summary>
        /// MF repeats IF's steps except that it starts no new backdrop tween, and it finishes by
        /// calling releaseInput.
        /// </summary>
        public void MF() {
            reportScreen();
            circlePopup.NB(0.35f, 0.35f, 0.3f, 0f);
            selectLatestEvent();
            releaseInput();
        }
        private void closePopup() {
            ZC.WC.HB();
            circlePopup.JB();
            backdropTween.CB(0.3f, 0.4f);
            // onEnd is not called directly here but handed to RD.CP.
            RD.CP(onEnd);
        }
        void priorEvent() {
            ZC.WC.HB();
            // The current TB index is passed along with a null int?.
            eventPager.EB(((IQB)SXB.RB).TB, default(int?));
        }
        /// <summary>
        /// sessionView.HC receives this method in openDetails. After the chain on detailsPanel.OB
        /// completes, it disposes the panel and session view, clears the MFD slots set in
        /// openDetails, and calls onEnd.
        /// </summary>
        private void touchPipeline() {
            backdropTween.CB(0.30f, 0.4f);
            KC.EB(detailsPanel.OB)
            .GB(() => {
                IJ.AB(detailsPanel);
                IJ.AB(sessionView);
                // Both MFD slots are reset so that they no longer point at the disposed session
                // view.
                MFD.CB = null;
                MFD.DB = null;
                circlePopup.QB();
                detailsView.KB();
                onEnd();
            })
            .FB(null);
        }
        private void openDetails() {
            ZC.WC.HB();
            // A new session view is built for each call and published in MFD.CB alongside a QRB
            // wrapping careerEvent.BC.
            sessionView = careerEvent.VB();
            MFD.CB = sessionView;
            MFD.DB = new QRB(careerEvent.BC);
            detailsPanel = sessionView.HC(touchPipeline);
            // The continuation receives a value from detailsPanel.PB and forwards it to RD.BQ.
            // After calling QB on the panel and OB(null) on the popup, it chains detailsPanel.NB
            // and starts with FB(null).
            KC.EB(detailsPanel.PB).GB(a => {
                detailsPanel.QB();
                circlePopup.OB(null);
                RD.BQ(a);
                detailsView.LB();
            })
            .GB(detailsPanel.NB)
            .FB(null);
        }
        private void selectLatestEvent() {
            // The scan runs from XTC.LB - 1 down to 0 and keeps the highest index whose FD is
            // true. With LB = 5, where entries 4 and 3 are false and entry 2 is true, TB becomes
            // 2. If no entry matches, TB keeps its previous value.
            for (var i = XTC.LB - 1; i >= 0; i--) {
                if (SXB.RB.VB.get_CD(i).FD) {
                    ((IQB)SXB.RB).TB = i;
                    return;
                }
            }
        }
        private void reportScreen() {
            // The reported screen name carries careerEvent.CC, so each event shows up separately.
            GQB.EB($"Career Event Details: {careerEvent.CC}");
        }

        /// <summary>
        /// HF is assigned only in the constructor, from the type match on prevEvent.
        /// </summary>
        public YWE HF { get; private set; }
    }
}
