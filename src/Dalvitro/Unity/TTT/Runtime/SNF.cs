/*
 * Host disconnect-confirm state: entry opens the view's YT dialog. Cancel returns to the selection
 * state through JNF.NB, and confirm goes to leaving through JNF.RB. A disconnect or opponent quit
 * switches directly.
 */
using System;

using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SNF : AJF
    {
        public override void DB()
        {
            this.OB.YT(new Action(this.OnConfirmDisconnect), new Action(this.OnCancelDisconnect));
        }

        public override void FB()
        {
            this.AB.MB();
        }

        public override void GB()
        {
            this.AB.OB();
        }

        private void OnCancelDisconnect()
        {
            this.AB.NB();
        }

        private void OnConfirmDisconnect()
        {
            this.AB.RB();
        }

        public SNF(JNF owner) : base(owner)
        {
        }
    }
}
