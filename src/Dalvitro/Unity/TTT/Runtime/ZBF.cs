/*
 * Acts as the model behind the credits view. Its static methods open URLs or report the screen
 * name. ZE runs the closing callback and asks RD to hide. The hide's completion calls AE and then
 * the closed callback. IG reports through GQB, calls KRB, then asks RD to mail with UIB.BB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class ZBF : VGC<ACF>
    {
        private readonly Action closingAction;

        private readonly Action closedAction;

        public ZBF(Action onClosing, Action onClosed) : base(true)
        {
            this.closingAction = onClosing;
            this.closedAction = onClosed;
        }

        public static void FG()
        {
            Application.OpenURL(QVB.IB);
        }

        public static void GG()
        {
            Application.OpenURL(QVB.RB);
        }

        public static void HG()
        {
            Application.OpenURL(QVB.SB);
        }

        public static void AF()
        {
            GQB.EB("Options - Credits");
        }

        public void ZE()
        {
            this.closingAction.Invoke();
            // RD must already be set, which the CCF constructor does. The closed callback waits
            // until the view reports that its hide has finished.
            base.RD.CP(
                       new Action(this.OnHideCompleted));
        }

        public void IG()
        {
            GQB.DQB.WPB.AB("Options - Credits");
            KRB.GB.FB.CB();
            base.RD.TS(UIB.BB);
        }

        private void OnHideCompleted()
        {
            // AE runs before the closed callback, so the callback sees the model after AE has
            // finished.
            this.AE();
            this.closedAction.Invoke();
        }
    }
}
