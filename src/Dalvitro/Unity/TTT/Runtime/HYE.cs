/*
 * Abstract window base that holds a PDF and drives show and hide through HE. JS resets TH, creates
 * the fade, then lets HE run EQ and the caller's close action. AP asks HE to finish through TGB,
 * which releases TH, disposes and calls EQ.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class HYE : CPE<FNF>, JW, BW, IDisposable
    {
        protected HYE(PDF itg) : base(new FNF()) { SH = itg; }

        protected void AP()
        {
            if (QD.TR(HE, null))
                return;

            HE.CR(TGB);

            TR.MB.ED().WB(0f);
            // fade is assigned only in JS, so this call uses whatever JS left there.
            fade.CB(0f, 0.4f);
            this.XCB();
        }

        protected override void JS(Action onCloseEvent)
        {
            if (QD.TR(HE, null))
                return;

            TH.QR();
            fade = XID.BB(0f, 0.4f, 0.9f, 14f, null, null);

            DQ();

            HE.JBB(delegate
            {
                EQ();
                onCloseEvent();
            });

            TR.MB.FD().WB(0f);
        }

        protected override void DR()
        {
            IJ.AB(HE);
            IJ.AB(fade);
            IJ.AB(TH);
        }

        protected override void KS() { }

        private void TGB()
        {
            IJ.AB(TH);
            Dispose();
            EQ();
        }

        protected readonly PDF SH;
        protected EEF HE;
        private XID.WID fade;
        protected FYE TH;
    }
}
