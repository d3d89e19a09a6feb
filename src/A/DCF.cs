/*
 * Runs a picker over MAF entries and tells its view, through YC, what to show. Picking an entry
 * whose QB is not PAB.OAB._ calls NM on the view, keeps the entry and writes its LB into
 * settings.SB. An entry whose QB is PAB.OAB._ opens an FX dialog through popups instead. While
 * that dialog is open, isPurchasing makes OnMessage call UB on each KS message. BF runs the view's
 * BJ before OnClosed, which calls HD and then onClose.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using A;

namespace A
{
    public sealed class DCF : ZYB<ECF>
    {
        private readonly Action onClose;
        private readonly UW settings;
        private readonly OV popups;
        private MAF selectedSkin;
        private bool isPurchasing;

        public DCF(UW a, OV b, Action c) : base(true)
        {
            settings = a;
            popups = b;
            onClose = c;
            b.IB();
            BD.AD.WC<KS>(OnMessage, base.GD);
        }

        public void BF()
        {
            Close(base.YC.BJ);
        }

        public void EH(MAF a)
        {
            base.YC.QM(a);
            // This branch returns before settings is touched, so the stored choice stays on the
            // previous entry unless the dialog's third callback runs.
            if (a.QB == PAB.OAB._)
            {
                StartPurchase(a);
                return;
            }
            base.YC.NM();
            selectedSkin = a;
            settings.SB = selectedSkin.LB;
        }

        public void FH(MAF a)
        {
            // GCF's DK calls this on opening, so selectedSkin holds a value before
            // RestoreSelection or the purchase callbacks read it.
            selectedSkin = a;
        }

        private void Close(Action<Action> hide)
        {
            MC.EB(hide).GB(OnClosed).FB(null);
        }

        private void OnMessage(KS message)
        {
            if (isPurchasing)
            {
                message.UB();
            }
        }

        private void StartPurchase(MAF skin)
        {
            isPurchasing = true;
            base.YC.KM();
            var flag = false;
            // The third callback sets flag and commits the skin. The last one clears isPurchasing,
            // calls OM, and calls PM only if flag was set.
            var dialog = new FX(skin.RB, skin.PB, skin.HB, delegate
            {
                return base.YC.LM(skin);
            }, delegate
            {
                return base.YC.MM(skin);
            }, delegate
            {
                flag = true;
                selectedSkin = skin;
                settings.SB = selectedSkin.LB;
            }, RestoreSelection, delegate
            {
                isPurchasing = false;
                base.YC.OM();
                if (flag)
                {
                    base.YC.PM(skin);
                }
            });
            popups.GB(dialog);
        }

        private void OnClosed()
        {
            base.HD();
            onClose();
        }

        private void RestoreSelection()
        {
            base.YC.QM(selectedSkin);
        }
    }
}
