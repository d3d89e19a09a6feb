/*
 * Yes/No dialog. VB places the No and Yes buttons at dialog.CN.DB/2 minus and plus a scaled 20,
 * both a scaled 40 short of dialog.CN.CB. Each press calls AC() before its callback. QB and RB
 * both run onNo, so those paths count as an answer of No.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QXF : EKF
    {
        private readonly Action onNo;
        private readonly Action onYes;

        public QXF(string title, string message, Action onYes, Action onNo, float? duration = null, bool closable = true) : base(title, message, duration, closable)
        {
            this.onYes = onYes;
            this.onNo = onNo;
        }

        public override void QB() => RB();

        protected override void RB() => onNo();

        protected override void VB(CHC dialog)
        {
            AC();
            DC(XQD.CB);
            CC();
            EC(DB);
            BC(AB, BB);
            JVF.IB(GB, NCB.CB("CommonTranslations.No"), OnNoPressed,
                new IG(dialog.CN.DB/2f - (float) NG.BB(NG.BB(20f)),
                    dialog.CN.CB - (float) OG.BB(OG.BB(40f))), 2f, "NoButton", GHC.BB, XHC.BB, ZHC.FB);
            JVF.MB(GB, NCB.CB("CommonTranslations.Yes"), OnYesPressed,
                new IG(dialog.CN.DB/2f + (float) NG.BB(NG.BB(20f)),
                    dialog.CN.CB - (float) OG.BB(OG.BB(40f))), 2f, "YesButton", GHC.CB, XHC.CB, ZHC.FB);
        }

        private void OnNoPressed()
        {
            AC();
            onNo();
        }

        private void OnYesPressed()
        {
            AC();
            onYes();
        }
    }
}
