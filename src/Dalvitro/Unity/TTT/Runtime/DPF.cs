/*
 * Variant of CPF whose MS runs dom.TB(), waits 2.6 seconds and then calls dispose; PU stops that
 * wait, calls dom.KB() and then NJ.XB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public sealed class DPF : CPF
    {
        private readonly WED dom;
        private WB sequence;

        // ctor
        public DPF(WED dom, GAF info)
            : base(info)
        {
            this.dom = dom;
        }

        public override void PU()
        {
            // This is DPF's own sequence, set in MS, with no null check, so MS must have run; the
            // base class's FKB sequence is not stopped here.
            this.sequence.CB();
            this.dom.KB();
            NJ.XB(this.BD, true);
        }

        protected override void MS(System.Action dispose)
        {
            this.sequence = KC.EB(this.StartView).HB(2.6f).GB(dispose).FB(null);
        }

        private void StartView()
        {
            this.dom.TB();
        }
    }
}
