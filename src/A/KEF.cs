/*
 * Shows the LostConnection dialog above the _fade layer. The constructor registers itself as the
 * view's YC and sets TI to 90. FK builds the dialog from two strings at depth TI + 1, one above
 * that value. DK creates _fade and shows the dialog, BJ hides both, and EK passes both to UJ.AB.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class KEF : APE<JEF>, YY, BPE, LW, DW, IDisposable
    {
        private readonly FEF _strings;
        
        private JSE _dialog;
        
        private EMD.DMD _fade;

        public KEF(JEF view, FEF strings) : base(view)
        {
            _strings = strings;
            view.YC = this;
            IP();
            TI = 90f;
        }

        public void BJ(Action onHidden)
        {
            _dialog.SZ(onHidden);
            _fade.CB(0f, 0.4f);
            ES.MB.FD().WB(0f);
        }
        
        protected override void DK(Action onShown)
        {
            _fade = EMD.BB(0f, 0.4f, 0.93f, TI, null, null);
            _dialog.UZ(onShown);
            ES.MB.OB().WB(0f);
        }

        protected override void EK()
        {
            UJ.AB(_fade);
            UJ.AB(_dialog);
        }

        protected override void FK()
        {
            GEF title = _strings.CB;
            string titleText = title.LB;
            GEF message = _strings.AB;
            string messageText = message.LB;
            float textSize = 13f;
            YH? theme = AOD.AB;
            ESE configuration = new ESE(titleText, messageText, QC.EG, textSize, null, false, theme, null);
            // DK and BJ both use _dialog, so FK must have built it before either runs.
            float depth = TI + 1f;
            string name = "LostConnection";
            _dialog = JSE.LR(16, 14, configuration,
                default(QG?), null, null, depth, name);
        }
    }
}
