/*
 * Shows an "update now" label when JPB.RB.EC is set, sliding it in like the feedback label and
 * starting an SDB pulse once the slide ends. FB slides it out and stops the pulse. Clicking calls
 * JB on OD.DB<EV>().
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TDB : IDisposable
    {
        private RND feedback;

        private SDB updateBlinkEffect;

        public bool DB => JPB.RB.EC;

        public void Dispose()
        {
            UJ.AB(this.feedback);
            UJ.AB(this.updateBlinkEffect);
        }

        public void EB()
        {
            if (!(this.DB)) return;
            this.ShowUpdateLabel();
        }

        public void FB()
        {
            if (SD.HR(this.feedback, null)) return;
            ZJ.XB(this.feedback, true);
            JI.QB(this.feedback, null, global::iTween.EaseType.linear, null, null, 0.4f, null,
                -(float)WG.BB(WG.BB(100f)), null, global::iTween.LoopType.none, null, null);
            this.updateBlinkEffect?.FB();
        }

        private static RND CreateFeedback(Action onClick)
        {
            var label = RND.LR("UpdateLabel", "update now", XQ.AO.WN.YC, UG.CB(new UG(7f, -100f)),
                null, 1f, 1f, default(YM));
            // SDB writes _Multiplier to this label's material, so the material gets the XQ.BP.FB
            // shader before the pulse starts.
            label.MR.shader = XQ.BP.FB;
            JI.JB(label, onClick);
            return label;
        }

        private void ShowUpdateLabel()
        {
            if (SD.HR(this.feedback, null))
            {
                // The label and its pulse are created together once and then reused, so
                // updateBlinkEffect is null only before the first show.
                this.feedback = CreateFeedback(this.OnUpdateClicked);
                this.updateBlinkEffect = new SDB(this.feedback.MR);
            }

            ZJ.XB(this.feedback, true);
            ((SD)this.feedback).FM = -(float)WG.BB(WG.BB(100f));
            // Pulsing starts from the completion callback, after the 0.7 slide-in toward the 5
            // offset ends.
            JI.QB(this.feedback, null, global::iTween.EaseType.easeOutQuad, null, null, 0.7f, null,
                WG.BB(WG.BB(5f)), null, global::iTween.LoopType.none, () => this.updateBlinkEffect.EB(), null);
        }

        private void OnUpdateClicked()
        {
            OD.DB<EV>().JB();
        }
    }
}
