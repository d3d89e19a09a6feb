/*
 * FPF variant whose MS runs dom.UB(306) with a move of KL, waits 2 seconds, then calls input.IB()
 * and slides KL to JL before dispose; PU calls dom.KB() and chooses its teardown through
 * cancelAction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public sealed class HPF : FPF
    {
        private readonly WED dom;
        private readonly NXF input;
        private System.Action cancelAction;
        private WB sequence;

        // ctor
        public HPF(WED dom, NXF input, System.Action callback, GAF info)
            : base(callback, info)
        {
            this.dom = dom;
            this.input = input;
        }

        public override void PU()
        {
            this.sequence.CB();
            this.dom.KB();
            NJ.XB(this.BD, true);

            // Before the 2-second mark, cancelAction is KL.RM(0); after it, cancelAction is IKB,
            // which ends in dispose through its tween. If MS never ran, cancelAction is null, and
            // Dispose is called directly.
            if (this.cancelAction == null) { this.Dispose(); return; }
            this.cancelAction();
        }

        protected override void MS(System.Action dispose)
        {
            this.KL.SM(0.0f);
            this.cancelAction = () => this.KL.RM(0.0f);
            this.KL.LM = -NG.BB(NG.BB(50.0f));
            this.sequence = KC.EB(() =>
            {
                this.dom.UB(306.0f);
                NJ.JB(this.KL, 0.4f, iTween.EaseType.easeOutQuad, true, null, null, 0.6f, NG.BB(NG.BB(480.0f)), null, null, null, iTween.LoopType.none, null, null);
            })
            .HB(2.0f).GB(() =>
            {
                this.input.IB();
                this.cancelAction = this.IKB;
                NJ.JB(this.KL, null, iTween.EaseType.easeInQuad, null, null, null, 0.6f, this.JL, null, null, null, iTween.LoopType.none, dispose, null);
            })
            .FB(null);
        }
    }
}
