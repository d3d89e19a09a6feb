/*
 * Runs one game session around an NFC score tracker built from HFC settings. UC and TC each build
 * a new NFC and an FFC over it. KC saves the tracker's snapshot in a UUD, and VC reads that
 * snapshot back. QC and WC act on the medal rank HC, and XD builds the result view from the
 * tracker's fields.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GFC : IBC
    {
        private readonly HFC RB;

        private NFC TB;

        public GFC(SVB a, HFC b, bool d)
            : base(a, d)
        {
            RB = b;
        }

        public override void UC(SUD a)
        {
            // TB and QB are assigned before base.UC runs; PB.HE() supplies the optional previous
            // best.
            TB = new NFC(PB.HE(), RB.FC, RB.JC, RB.HC, RB.YC);
            QB = new FFC(RB, TB, PB, JD, ID, WC, CB);
            base.UC(a);
        }

        public override CVD KC()
        {
            var b = new UUD();
            b.MB = TB.VC();
            var a = b;
            KC(a);
            QB.AD(a);
            var d = new CVD();
            d.Timed = a;
            return d;
        }

        protected override void TC()
        {
            TB = new NFC(PB.HE(), RB.FC, RB.JC, RB.HC, RB.YC);
            QB = new FFC(RB, TB, PB, JD, ID, WC, CB);
            Dalvitro.Unity.TTT.Runtime.MC.EB(QB.XC).GB(QB.WC).FB(null);
        }

        protected override void QC()
        {
            base.QC();
            MD(TB.HC);
            // HC is 1 only after the gold threshold was crossed; JC is the highest multiplier
            // reached.
            if (TB.HC == 1)
            {
                SC();
                KAC.IAC.TC(TB.JC);
                KAC.IAC.UC();
                KAC.IAC.GD();
            }
            else
            {
                FD();
            }

            XD();
        }

        protected override void WC()
        {
            RB.VC(TB);
            // HC starts at Int32.MaxValue, so a game with no medal takes DB; silver (2) and gold
            // (1) take FB.
            if (TB.HC <= 2)
                PIB.GB.FB.FB();
            else
                PIB.GB.FB.DB();

            base.WC();
        }

        protected override void VC(SUD a)
        {
            // Expects the UUD built by KC; any other SUD throws InvalidCastException.
            var b = (UUD)a;
            TB.UC(b.MB);
        }

        private void XD()
        {
            var a = ED(TB.MC, TB.GC);
            var b = AOC.VB(DB, TB.IC, TB.KC, false, CVB.BB(TB.KC));
            b.UC(a);
            b.SC(TB.FC, TB.GC);
            LD(b);
        }
    }
}
