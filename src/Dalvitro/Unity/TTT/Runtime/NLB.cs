/*
 * Runs static setup on SLD, SND and YED from an MDD. It then creates a KI named Overlays, an SM
 * from TM.RB(), and a YKD whose PQ event runs the action passed in. GB sets VL and XL on the two
 * LLD.HLD objects EB and HB from the MDD. SB reads EB.VL, HB.VL and EB.CN into an XVD, and PB,
 * also reached from LB, writes such a value back. Dispose is guarded by BB: it disposes the three
 * owned objects, then calls YED.WC and SND.GB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;
    using Random = UnityEngine.Random;

    public sealed class NLB : IDisposable
    {
        public NLB(MDD a, int b, Action d)
        {
            SLD.IB();
            SND.HB();
            SND.LB();
            
            YED.BC(a);
            YED.FC(a, "Colliders");
            YED.RC(b);
            YED.SC(a.YC);
            
            this.IB = new KI("Overlays");
            this.JB = new TM(XQ.BP.BB, XQ.WQ.FP.TD).RB();
            
            // The YKD needs the KI, so IB is created first. d is not called here, only attached to
            // the YKD's PQ event.
            this.AB = FB(this.IB, d);
            
            GB(a);
        }

        private static YKD FB(QD a, Action b)
        {
            var c = new ZH(YL.GS(XQ.WQ.FP.SD, XQ.BP.AB), UG.CB(new UG(142F, 338F)));
            var d = new YKD(c, a);
            d.PQ += b;

            return d;
        }

        private static void GB(MDD a)
        {
            var b = LLD.HLD.EB;
            var c = LLD.HLD.HB;
            
            b.VL = a.LC;
            // MC is read as Euler angles and converted to a Quaternion for XL.
            b.XL = Quaternion.Euler(a.MC);
            c.VL = a.AD;
        }

        public static void HB(Action a = null) => YED.VC(a);

        public KI IB
        {
            get { return this.DB; }
            private set { this.DB = value; }
        }
        
        public SM JB
        {
            get { return this.EB; }
            private set { this.EB = value; }
        }

        public void KB()
        {
            this.AB.NM();
        }

        public void LB(XVD a)
        {
            this.PB(a);
            this.AB.VV();
            
            NJ.AB(0.2F)
                .BB(GMD.JB);
        }

        public void Dispose()
        {
            if (this.BB) return;
            
            this.BB = true;
            
            UJ.AB(this.IB);
            UJ.AB(this.JB);
            UJ.AB(this.AB);
            
            YED.WC();
            
            SND.GB();
        }

        public void MB()
        {
            // MB clears CB after use, so a second call does nothing until NB assigns a new
            // EMD.BMD.
            if (this.CB == null) return;
            
            this.CB.CB(0F, 0.4F);
            this.CB = null;
        }

        public void NB()
        {
            // NB replaces CB without calling CB.CB on the previous value.
            this.CB = EMD.AB(0F, 0.4F, 0.6F);
        }

        public void OB()
        {
            // The int overload's upper bound is exclusive, so Random.Range(0, 2) gives 0 or 1, and
            // YED.VC runs only on 1.
            if (Random.Range(0, 2) == 0) return;
            
            YED.VC();
        }

        public void PB(XVD a)
        {
            var b = LLD.HLD.EB;
            var c = LLD.HLD.HB;
            var d = a.AB;
            var e = a.BB;
            
            // XVD.AB maps to EB.VL, BB to HB.VL and CB to EB.CN, the same mapping SB uses in
            // reverse.
            b.VL = new Vector3(d.AB, d.BB, d.CB);
            b.CN = a.CB;
            c.VL = new Vector3(e.AB, e.BB, e.CB);

            // SB sets DB when the y Euler angle of YED.AD.XL fails GK.MB against 0 with 1.
            // Restoring that value then calls YED.VC.
            if (a.DB)
                YED.VC();
        }

        public void QB()
        {
            var a = YED.ZC;
            
            var b = LLD.HLD.EB;
            var c = YED.AD;

            // Each tween starts only when GK.MB returns false. The first compares EB.CN with
            // YED.ZC, and the second compares YED.AD.EM with 0, both with 5.
            if (!GK.MB(b.CN, a, 5))
                GG.BB(b, a, 1.5F, 0f, iTween.EaseType.easeInOutQuad, "Zoom");

            if (!GK.MB(c.EM, 0, 5))
                ZJ.JB(c, default(float?), iTween.EaseType.linear, default(bool?), default(Vector3[]),
                    default(Vector3?), 0.6F, 0f, default(float?), default(float?), default(string),
                    default(iTween.LoopType));

            YED.BD.GO();

            // QB ends by clearing CB through MB.
            this.MB();
        }

        public void RB()
        {
            this.AB.WV();
        }

        public XVD SB()
        {
            var a = LLD.HLD.EB;
            var b = LLD.HLD.HB;
            var c = a.VL;
            var d = b.VL;
            // DB records whether GK.MB(y, 0, 1) fails for the y Euler angle of YED.AD.XL. PB uses
            // it to decide whether to call YED.VC.
            var e = new XVD
            {
                AB = new CWD(c.x, c.y, c.z),
                BB = new CWD(d.x, d.y, d.z),
                CB = a.CN,
                DB = !GK.MB(YED.AD.XL.eulerAngles.y, 0, 1)
            };
            return e;
        }

        private readonly YKD AB;
        private bool BB;
        private EMD.BMD CB;
        private KI DB;
        private SM EB;
    }
}
