/*
 * Configures LHB from an AAC, copies b.FC into b.HC, and builds an FHD whose events are forwarded
 * to the ELB f or to QG. It also builds an RLB whose two callbacks either start the OG coroutine
 * or run BD.YC.HB followed by DB.PB. The public methods forward to these two objects. ENB messages
 * go to PG, and from there to LHB.KHB.AB, until BF removes the handler. BF runs once from
 * FLB.Dispose and disposes OB and DB, then nulls both fields.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System.Collections;
    using UnityEngine;

    public sealed class ILB : FLB
    {
        public ILB(QD a, AAC b, MDD d, SM e, ELB f, BEB g)
        {
            this.LB = f;
            this.MB = LHB.KHB.AB(b.BC);
            this.NB = LHB.KHB.JB(b.GC.QB);

            LHB.BB();
            LHB.IHB.CHB.GB(b.GC.QB);

            // HC is set from FC before b is handed to the FHD constructor.
            b.HC = b.FC;
                
            // The lambda delays f.QE until the FHD invokes it. LE reads OB.WE only when the event
            // fires.
            this.OB = new FHD(b, YED.BD, a, e, g, d, () => f.QE());
            this.OB.LE += () => f.AF(this.OB.WE);
            this.OB.ME += f.PE;
            this.OB.OE += this.QG;
            this.OB.PE += f.UE;
            this.OB.QE += f.VE;
            this.OB.RE += f.WE;
            this.OB.TE += f.XE;
            this.OB.UE += f.YE;
            this.OB.VE += f.ZE;
            
            // VC is called after every handler is attached, so any event OB raises from VC already
            // reaches f and QG.
            this.OB.VC();
            
            // RLB receives SG, which starts OG through AK.AB, and RG, which calls BD.YC.HB and
            // then DB.PB.
            this.DB = new RLB(b, e, this.SG, RG);

            // PG stays registered for ENB until BF removes it with the matching XC call.
            BD.AD.WC<ENB>(this.PG);
        }

        public void GG()
        {
            this.DB.HB();
        }

        public void HG()
        {
            this.DB.IB();
        }

        public void IG()
        {
            this.DB.JB();
        }

        public void JG()
        {
            AK.AB(this.DB.KB());
        }

        public void KG()
        {
            this.OB.TC();
            this.DB.MB();
        }

        public void LG(ZVD a)
        {
            this.OB.XE(a);
        }

        public void MG()
        {
            LHB.BB();
            
            // LHB.BB is called again ahead of OB.UC, just as the constructor calls it ahead of its
            // LHB setup.
            this.OB.UC();
            this.DB.NB();
            BD.YC.IB();
        }

        public ZVD NG()
        {
            return this.OB.YE();
        }

        protected override void BF()
        {
            base.BF();
            // The ENB handler is removed before disposal so PG cannot run afterwards. The nulled
            // fields make later calls such as GG throw a NullReferenceException instead of
            // reaching disposed objects.
            BD.AD.XC<ENB>(this.PG);
            UJ.AB(this.OB);
            this.OB = null;
            UJ.AB(this.DB);
            this.DB = null;
        }

        private IEnumerator OG()
        {
            this.LB.TE();
            
            // WaitForSeconds puts at least one frame and 0.05 seconds between LB.TE and LB.ZE.
            yield return new WaitForSeconds(0.05F);

            this.LB.ZE();
            
            // The global:: path is needed because the field MB would otherwise shadow the type MB
            // inside this class.
            UMC.KB(global::Dalvitro.Unity.TTT.Runtime.MB.NB);

            this.OB.ZE();
            
            BD.YC.IB();
        }

        /// <summary>
        /// The UHB returned here is discarded, while the constructor's call with b.BC keeps its
        /// result in MB.
        /// </summary>
        private void PG(ENB a) => LHB.KHB.AB(a.GC);

        private void QG()
        {
            // MB and NB are disposed here when OB raises OE, not in BF. LB.RE runs afterwards.
            UJ.AB(this.MB);
            UJ.AB(this.NB);
            
            this.LB.RE();
        }

        private void RG()
        {
            BD.YC.HB();
            this.DB.PB();
        }

        private void SG() => AK.AB(this.OG());

        private readonly ELB LB;
        private readonly UHB MB;
        private readonly UHB NB;
        private FHD OB;
        private RLB DB;
    }
}
