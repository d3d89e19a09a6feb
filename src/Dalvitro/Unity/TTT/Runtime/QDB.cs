/*
 * Manages a feedback label that slides in once JPB.RB.GC reaches GNB.IB and slides out on EB. The
 * label is created on the first show and reused after that. Clicking it calls BD.YC.HB and then
 * RIB.EB, which is given OpenFeedbackScreen.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QDB : IDisposable
    {
        private RND feedback;

        public void Dispose()
        {
            UJ.AB(this.feedback);
        }

        public void DB()
        {
            // Below the GNB.IB threshold nothing is shown, and a label that already exists is left
            // as it is.
            if (JPB.RB.GC < GNB.IB) return;
            this.Show();
        }

        public void EB()
        {
            // RDB.EB calls this every round, even before any show, so the SD.HR check against null
            // covers a label that was never created.
            if (SD.HR(this.feedback, null)) return;
            ZJ.XB(this.feedback, true);
            JI.QB(this.feedback, null, global::iTween.EaseType.linear, null, null, 0.4f, null,
                -(float)WG.BB(WG.BB(100f)), null, global::iTween.LoopType.none, null, null);
        }

        private static RND CreateFeedback(Action onClick)
        {
            var label = RND.LR("FeedbackLabel", "feedback", XQ.AO.WN.YC, UG.CB(new UG(7f, -100f)),
                null, 1f, 1f, default(YM));
            JI.JB(label, onClick);
            return label;
        }

        private void OnFeedbackClicked()
        {
            BD.YC.HB();
            RIB.EB(false, OpenFeedbackScreen);
        }

        private void Show()
        {
            if (SD.HR(this.feedback, null))
                this.feedback = CreateFeedback(this.OnFeedbackClicked);
            ZJ.XB(this.feedback, true);
            ((SD)this.feedback).EM = (float)VG.BB(VG.BB(7f));
            ((SD)this.feedback).FM = -(float)WG.BB(WG.BB(100f));
            ZJ.VB(this.feedback, 1f, false);
            JI.QB(this.feedback, null, global::iTween.EaseType.easeOutQuad, null, null, 0.7f, null,
                WG.BB(WG.BB(5f)), null, global::iTween.LoopType.none, null, null);
        }

        private static void OpenFeedbackScreen()
        {
            LHB.EB(typeof(CLD));
        }
    }
}
