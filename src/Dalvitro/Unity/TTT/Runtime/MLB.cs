/*
 * Owns an NLB and a replaceable ILB and acts as the ELB that the ILB reports to. It forwards those
 * calls either to the NLB or to callbacks given to the constructor. The NLB's callback runs XG,
 * which builds a JZ through OZ.CreatePause. The JZ's YG callback later leads to DH, which disposes
 * it and calls YB.MG. TG and VG dispose the current ILB, build a new one from the same NLB parts,
 * then run ZG or AH. JE packs QB.MC(), YB.NG() and DB.SB() into a GVD, and LG applies such a value
 * back.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class MLB : FLB, ELB
    {
        public MLB(AAC a, BEB b, Action d, Action<IZ> e, Action<IZ> f, Action<TJD> g, Action<TJD> h, Action i)
        {
            this.QB = a;
            this.UB = d;
            this.WB = e;
            this.VB = f;
            this.TB = g;
            this.SB = h;
            this.RB = i;
            this.BB = new UIB("MatchEventController");
            
            KAC.HAC.EB();
            
            // XB is only kept so BF can pass it to PM.AB.
            this.XB = XQ.WQ.FP.RD.RB();
            
            BD.YC.HB();
            BD.YC.NB(VK.CB);
            
            ZKD.DB();
            
            // PB and the NLB must exist before the ILB, which takes PB, DB.IB and DB.JB. The
            // lambda delays XG until the NLB's YKD raises PQ.
            this.PB = MDD.FC(a.UB);
            this.DB = new NLB(this.PB, a.JC, () => this.XG());
            this.YB = new ILB(this.DB.IB, a, this.PB, this.DB.JB, this, b);
        }

        public void PE()
        {
            this.DB.KB();
        }

        public void LE()
        {
            // DB.OB calls YED.VC only when Random.Range(0, 2) returns 1, so about half of the
            // calls. YB.JG runs every time.
            this.DB.OB();
            this.YB.JG();
        }

        public void QE()
        {
            this.DB.NB();
        }

        public void TG(IZ a, BEB b)
        {
            XLB.JB.NB(4F);

            // TG differs from VG in two ways. TG adds a 0.1F HB step before the swap, and it ends
            // with ZG, which reaches RLB.HB through YB.GG. VG ends with AH, which calls YB.HG.
            MC.EB(a.BJ)
                .HB(0.1F)
                .GB(() =>
                {
                    // a and the old ILB are disposed before the replacement is built. The old one
                    // therefore runs BF, which drops its ENB handler and disposes its FHD and RLB,
                    // before the new constructor registers again.
                    UJ.AB(a);
                    UJ.AB(this.YB);
                    this.YB = new ILB(this.DB.IB, this.QB, this.PB, this.DB.JB, this, b);
                    BD.AD.OC(new UJB());
                })
                .HB(0.2F)
                .GB(this.ZG)
                .FB();
        }

        public void RE()
        {
            this.RB();
        }

        public void TE()
        {
            if (this.QB.LC)
                KAC.IAC.XC();
        }

        public void UE(TJD a)
        {
            // UE runs the constructor's h and VE runs g, because h is stored in SB and g in TB.
            this.SB(a);
        }

        public void VE(TJD a)
        {
            this.TB(a);
        }

        public void WE()
        {
            this.UB();
        }

        public void LG(GVD a)
        {
            // A GVD whose CB is null only triggers YB.JG, and DB.LB and YB.LG are skipped. JE
            // produces such a value when YB.NG() returns null.
            if (a.CB == null)
            {
                this.YB.JG();
                
                return;
            }

            ZKD.EB();

            BD.YC.IB();

            this.DB.LB(a.BB);
            this.YB.LG(a.CB);
        }

        public void UG(GVD a)
        {
            this.DB.PB(a.BB);
        }

        public void VG(IZ a, BEB b)
        {
            XLB.JB.NB(4F);

            MC.EB(a.BJ)
                .GB(() =>
                {
                    UJ.AB(a);
                    UJ.AB(this.YB);
                    this.YB = new ILB(this.DB.IB, this.QB, this.PB, this.DB.JB, this, b);
                    BD.AD.OC(new UJB());
                })
                .HB(0.2F)
                .GB(this.AH)
                .FB();
        }

        public void XE(IZ a)
        {
            this.VB(a);
        }

        /// <summary>
        /// XE runs the constructor's f and YE runs e, because f is stored in VB and e in WB.
        /// </summary>
        public void YE(IZ a)
        {
            this.WB(a);
        }

        public void ZE()
        {
            this.DB.RB();
        }

        public void AF(Action a = null) => NLB.HB(a);

        /// <summary>
        /// JE mirrors LG. BB comes from DB.SB and is applied by DB.LB, and CB comes from YB.NG and
        /// is applied by YB.LG.
        /// </summary>
        public GVD JE()
        {
            return new GVD
            {
                AB = this.QB.MC(),
                CB = this.YB.NG(),
                BB = this.DB.SB()
            };
        }

        protected override void BF()
        {
            base.BF();
            
            UJ.AB(this.DB);
            UJ.AB(this.YB);
            UJ.AB(this.BB);
            UJ.AB(this.ZB);
            
            PM.AB(this.XB);
        }

        private void XG()
        {
            BD.YC.HB();

            // PE and YB.KG run before the pause is created. KG calls OB.TC and NLB.MB, which
            // passes 0F and 0.4F to any EMD.BMD set by NB and then clears it.
            this.PE();

            this.YB.KG();

            var a = new GWB(this.QB.AC, this.QB.WB, this.QB.GC.WB, this.QB.FC.QB, this.QB.BC,
                this.QB.CC, this.QB.TB);
            // BH lets the ZBC write an int back into QB.BC.
            var b = new ZBC(a, this.BH, this.QB.IC);
            var c = OD.DB<OZ>();

            // CH forwards ZB itself through YE to the constructor's e, and YG schedules DH on
            // ZB.BJ.
            this.ZB = c.CreatePause(b, true, new VW(), this.WE, this.CH, this.YG);

            MC.EB(this.ZB.WI)
                .GB(BD.YC.IB)
                .FB();

            ZKD.CB();
        }

        private void YG()
        {
            MC.EB(this.ZB.BJ)
                .GB(this.DH)
                .FB();

            // ZE runs at once, while DH waits until the chain started on ZB.BJ reaches it.
            this.ZE();
        }

        private void ZG()
        {
            this.BB.DB();
            this.DB.QB();
            this.YB.GG();
        }

        private void AH()
        {
            this.BB.DB();
            this.DB.QB();
            this.YB.HG();
        }

        private void BH(int a)
        {
            this.QB.BC = a;
        }

        private void CH() => this.YE(ZB);

        private void DH()
        {
            // ZB is disposed here but keeps its reference until XG assigns a new JZ.
            UJ.AB(this.ZB);
            this.BB.EB(0.5F, default(float?));
            this.YB.MG();
            
            ZKD.EB();
            BD.YC.IB();
        }

        private readonly MDD PB;
        private readonly AAC QB;
        private readonly Action RB;
        private readonly UIB BB;
        private readonly Action<TJD> SB;
        private readonly Action<TJD> TB;
        private readonly Action UB;
        private readonly Action<IZ> VB;
        private readonly Action<IZ> WB;
        private readonly NN XB;
        private readonly NLB DB;
        /// <summary>
        /// TG and VG replace YB after the previous instance has been disposed.
        /// </summary>
        private ILB YB;
        private JZ ZB;
    }
}
