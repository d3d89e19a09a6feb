/*
 * Subclass of WNC that passes both actions to the base, sets DB to an HTC built from TI and a new
 * GEB.FEB, and registers four LHB.IHB.DHB values in JF.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class YNC : WNC {
        public YNC(Action first, Action second) : base(first, second) {
            GEB.FEB source = new GEB.FEB();
            this.DB = new HTC(TI, source);
        }
        protected override void JF(FPB.EPB registry) {
            registry.RB(LHB.IHB.DHB.CB);
            registry.TB(LHB.IHB.DHB.FB);
            registry.UB(LHB.IHB.DHB.GB);
            registry.VB(LHB.IHB.DHB.HB);
        }
    }
}
