/*
 * Abstract base for steps built on a GCE. It exposes the GCE's LR, MR and NR, runs KN through QM
 * and tears down through TM. Its helpers pair WK with an LR call and report the resulting
 * description back through GE.KS.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class YBE : EN
    {
        protected readonly GCE GE;
        private bool disposed;

        protected bool KR
        {
            get { return disposed; }
            private set { disposed = value; }
        }

        protected TCE LR
        {
            get
            {
                return GE.LR;
            }
        }

        protected OCB MR
        {
            get
            {
                return GE.MR;
            }
        }

        protected XCB NR
        {
            get
            {
                return GE.NR;
            }
        }

        protected YBE(GCE roundInfo)
        {
            GE = roundInfo;
        }

        public void QM()
        {
            KN();
        }

        public void TM()
        {
            // LN runs before the base Dispose, and KR becomes true only after both have finished.
            LN();
            base.Dispose();
            KR = true;
        }

        public virtual void UK()
        {
        }

        public virtual void IN()
        {
        }

        public virtual void JN()
        {
        }

        public virtual void ZL()
        {
        }

        protected void WK()
        {
            ((KZ)NR).WK();
        }

        protected void ZK()
        {
            ((KZ)NR).ZK();
        }

        public abstract void PM();

        protected abstract void KN();

        protected virtual void LN()
        {
        }

        protected void OR(float delay)
        {
            // The order is MR.OC with a new MLE, then MR.MC, then WK, then LR.SS with the delay.
            // After that, LR.WN.IB is read and passed to GE.KS.
            MR.OC<MLE>(new MLE());
            MR.MC();
            WK();
            LR.SS(delay);
            string description = LR.WN.IB;
            GE.KS(description);
        }

        protected void PR()
        {
            WK();
            // ZK is passed to NR.ML as a delegate rather than being called here.
            NR.ML(ZK);
        }

        protected void QR(float interval)
        {
            WK();
            LR.US(interval);
            string description = LR.XN.IB;
            GE.KS(description);
        }
    }
}
