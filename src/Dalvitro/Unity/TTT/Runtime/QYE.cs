/*
 * Event win window that forwards its open, lifecycle and teardown hooks to the YWB it wraps. KS
 * builds the EventSheet under parent at position and hands it to intend before the KC chain runs.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Окно победы мини-игры "событие"
    /// </summary>
    public sealed class QYE : OYE
    {
        private readonly YWB intend;
        private readonly OD parent;
        private readonly IG position;

        public QYE(OD parent, IG pos, YWB intend) { this.parent = parent; position = pos; this.intend = intend; }

        public override void AQ(Action<String> onOpenEvent) { var text = this.intend.OB(); onOpenEvent(text); }

        protected override void YS() { base.YS(); this.intend.LB(); }

        /// <summary>
        /// Releases intend and UH without calling base.DR.
        /// </summary>
        protected override void DR() { IJ.AB(intend); IJ.AB(UH); }

        protected override void ZS() { base.ZS(); this.intend.NB(); }

        protected override void KS()
        {
            UH = OYE.XGB(parent, "EventSheet", position);
            this.intend.KB = UH;
            KC.EB(this.intend.PB).GB(this.intend.MB).FB(null);
        }
    }
}
