/*
 * Concrete VOE that owns three APE modes (BPQ, CPE, DPE), starts in the DPE and switches between
 * them through MG. XOE implements UOE by exposing VOE's protected steps, so the modes can drive
 * it. It registers LG with the given XIB, answering each call with an RSE built from BB and the
 * BQE. A TLD or MCD passed through JD reaches the current mode's BB or DB.
 */
using Lanrimex.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XOE : VOE, WOE, UOE
    {
        private readonly BQE OC;
        private readonly TC VB = new TC();
        private readonly APE PC;
        private readonly APE QC;
        private readonly APE RC;
        private APE SC;

        public XOE(XIB a, WID b, FOB c, byte d, ushort e, FRC f, bool g = true) : base(b, c, d, e, f, g)
        {
            PC = new BPQ(this);
            QC = new CPE(this);
            RC = new DPE(this);
            // The first mode is assigned without GB, so no enter hook runs for it.
            SC = RC;
            OC = new BQE(BB);

            // The registration is tied to VB, which AE disposes.
            a.RC(LG, VB);
        }

        public void DE()
        {
            SC.CB();
        }

        public void EE()
        {
            MG(RC);
        }

        /// <summary>
        /// FE selects the same mode as EE.
        /// </summary>
        public void FE()
        {
            MG(RC);
        }

        public void GE()
        {
            MG(PC);
        }

        public void HE()
        {
            MG(QC);
        }

        private void LG(XIB a)
        {
            var information = new RSE(BB.WL, BB.CM, OC.EB());
            a.OC(information);
        }

        /// <summary>
        /// Example: from DPE, GE runs DPE's empty exit hook and then BPQ's enter hook (YD, then
        /// SD). Selecting the mode that is already current still runs its exit and enter hooks.
        /// </summary>
        private void MG(APE a)
        {
            SC.HB();
            SC = a;
            SC.GB();
        }

        /// <summary>
        /// A DU that is neither TLD nor MCD reaches only the base.
        /// </summary>
        protected override void BE(DU a)
        {
            base.BE(a);

            if (a is TLD)
            {
                SC.BB();
                return;
            }

            if (a is MCD)
            {
                SC.DB();
            }
        }

        /// <summary>
        /// Called at the end of VOE.Dispose.
        /// </summary>
        protected override void AE()
        {
            VB.Dispose();
            OCG.AB(OC);
        }

        void UOE.RD() => RD();
        void UOE.SD() => SD();
        void UOE.TD() => TD();
        void UOE.UD() => UD();
        void UOE.VD() => VD();
        /// <summary>
        /// Unlike the other members, WD switches mode instead of forwarding to a VOE step.
        /// </summary>
        void UOE.WD() => MG(PC);

        /// <summary>
        /// Installs a new SFD and HKD after SB.TB, instead of taking them from WB as YD and ZD do.
        /// </summary>
        void UOE.XD()
        {
            SB.TB();
            SB.OB = new SFD();
            SB.NB = new HKD();
        }

        void UOE.YD() => YD();
        void UOE.ZD() => ZD();
    }
}
