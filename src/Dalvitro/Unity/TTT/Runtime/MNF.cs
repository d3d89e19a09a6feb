/*
 * Guest disconnect-confirm state. On entry it opens the view's YT dialog and defaults the cancel
 * path to HNF.RB, the selection state. A mini game or event start that arrives meanwhile replaces
 * that path, so cancelling then goes to the matching start state with its message. Confirming goes
 * to leaving.
 */
using System;

using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MNF : XIF
    {
        private Action resumeAction;

        public override void DB()
        {
            this.resumeAction = new Action(this.AB.RB);
            this.NB.YT(new Action(this.OnConfirmDisconnect), new Action(this.OnCancelDisconnect));
        }

        public override void EB(GUE message)
        {
            // Each start message overwrites resumeAction, so only the last one received is
            // resumed.
            this.resumeAction = new Action(() => this.AB.PB(message));
        }

        public override void FB(NNE message)
        {
            this.resumeAction = new Action(() => this.AB.QB(message));
        }

        public override void GB()
        {
            this.AB.NB();
        }

        public override void IB()
        {
            this.AB.OB();
        }

        private void OnCancelDisconnect()
        {
            this.resumeAction();
        }

        private void OnConfirmDisconnect()
        {
            this.AB.MB();
        }

        public MNF(HNF owner) : base(owner)
        {
        }
    }
}
