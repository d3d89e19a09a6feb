/*
 * Host mini-game start state. On entry it passes the stored GUE to LB.JC, chains OnGameStarted for
 * an FTE and OnTimeout with the value 10, then calls the view's XT. An FTE leads to the view's JU,
 * and a timeout calls LB.GC and switches to the disconnected state. EB, which JNF calls on the
 * state it leaves, clears the message, and GB uses it before switching to opponent quit.
 */
using System;

using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GOF : AJF
    {
        private GUE startMessage;

        public GUE PB
        {
            private get
            {
                return this.startMessage;
            }
            set
            {
                this.startMessage = value;
            }
        }

        public override void DB()
        {
            this.LB.JC(this.PB).CB<FTE>(new Action<FTE>(this.OnGameStarted)).EB(10f, new Action(this.OnTimeout)).LB();
            this.OB.XT();
        }

        public override void EB()
        {
            this.PB = null;
        }

        public override void FB()
        {
            this.AB.MB();
        }

        public override void GB()
        {
            this.PB.BE();
            this.AB.OB();
        }

        private void OnGameStarted(FTE message)
        {
            this.OB.JU();
        }

        private void OnTimeout()
        {
            this.LB.GC();
            this.AB.MB();
        }

        public GOF(JNF owner) : base(owner)
        {
        }
    }
}
