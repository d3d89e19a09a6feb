/*
 * Sealed EKE subclass with empty YB and BC overrides; its DD override runs three calls, then
 * passes BB.SB, BB.TB and a callback to HD.CC.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class FKE : EKE
    {
        public FKE(DME a, EME b) : base(a, b) { }

        public override void YB()
        {
        }

        public override void BC()
        {
        }

        protected override void DD()
        {
            KGB.HGB.VFB.AB();
            JD();
            BB.YB();

            this.HD.CC(BB.SB, BB.TB, () => OnHeaderGuideFinished());
        }

        /// <summary>
        /// Invoked through the HD.CC callback; replaces GCD.MP with a new GBB before calling HD.CD.
        /// </summary>
        private void OnHeaderGuideFinished()
        {
            GCD.MP = new GBB();
            this.HD.CD();
        }
    }
}
