/*
 * Implements WDB as a timed sequence of three RND texts plus an RMB. The constructor takes entries
 * at index b.IB - 1 from the ADD to build the YCD for the RMB. SB must run before RB: it creates
 * the texts, derives values from the SKD and WJB, and fills the RMB's fields. RB then hands XB to
 * the KV, drives the texts through ZJ calls with waits, and ends by yielding on AK.AB(AB.SB()). XB
 * is given to both the KV and PCD.HU, and it passes the action saved by RB to AB.TB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Collections;    
    using UnityEngine;
    
    public sealed class QKB : WDB, IDisposable
    {
        public QKB(SKD a, ADD b, WJB d)
        {
            this.DB = a;
            this.CB = d;
            
            // IB is used as a 1-based position: IB = 1 selects index 0 in both CB collections,
            // while IB = 0 would give index -1.
            var c = b.IB - 1;
            
            // GB.DB is reduced by one, while FB.DB is passed unchanged.
            var f = new YCD(b.FB.DB, b.FB.CB[c], b.GB.DB - 1, b.GB.CB[c]);
            
            this.AB = new RMB(a, f, d);
            this.BB = OD.DB<KV>();
        }

        public IEnumerator RB(Action a)
        {
            BD.YC.HB();
                
            // GB holds the action until XB passes it to AB.TB, and it stays null if RB never ran.
            this.GB = a;

            // XB is given to BB here. XB later passes itself to BB.CB, and Dispose passes it to
            // BB.BB.
            this.BB.DB(this.XB);
                
            this.AB.UB();
            
            // IB, JB and KB are used without null checks, so SB must have run first.
            var b = this.IB;
            
            ZJ.EB(b, new float?(1F), default(float?), iTween.EaseType.linear,
                default(float?), true, default(iTween.LoopType), default(string), 0.6F);

            // The four waits add up to 1.2 + 0.2 + 0.7 + 0.8 = 2.9 seconds before JB gets its last
            // two ZJ calls.
            yield return new WaitForSeconds(1.2F);
                
            var e = this.IB;
            
            // If IB.EM still holds the WNF.OB / 2 set in UB, the argument IB.EM - WNF.OB equals
            // -WNF.OB / 2.
            ZJ.JB(e, default(float?), iTween.EaseType.easeOutQuad, default(bool?), default(Vector3[]),
                default(Vector3?), 0.6F, this.IB.EM - WNF.OB, default(float?), default(float?), default(string),
                default(iTween.LoopType));

            yield return new WaitForSeconds(0.2F);
                
            var g = this.JB;
                
            ZJ.EB(g, new float?(1F), default(float?), iTween.EaseType.linear,
                default(float?), true, default(iTween.LoopType), default(string), 0.6F);

            yield return new WaitForSeconds(0.7F);
                
            var f = this.KB;
                
            ZJ.EB(f, new float?(1f), default(float?), iTween.EaseType.linear,
                default(float?), true, default(iTween.LoopType), default(string), 0.6F);

            yield return new WaitForSeconds(0.8F);

            var d = this.JB;
                
            // JB, the "but" text, is the only text given a 0F target, over 0.3F.
            ZJ.EB(d, new float?(0F), default(float?), iTween.EaseType.linear,
                default(float?), true, default(iTween.LoopType), default(string), 0.3F);

            ZJ.JB(d, default(float?), iTween.EaseType.linear, default(bool?), default(Vector3[]),
                default(Vector3?), 0.4F, default(float?), -(float) VG.BB(VG.BB(200F)), default(float?), default(string),
                default(iTween.LoopType));

            // The sequence ends by yielding on whatever AK.AB returns for AB.SB().
            yield return AK.AB(this.AB.SB());
        }

        public void Dispose()
        {
            if (this.FB) return;
            
            this.FB = true;
            
            // FB stops a second pass, and the fields are not cleared.
            this.BB.BB(this.XB);
            
            UJ.AB(this.AB);
            UJ.AB(this.EB);
            UJ.AB(this.IB);
            UJ.AB(this.JB);
            UJ.AB(this.KB);
        }
        
        public void SB()
        {
            this.IB = UB();
            this.JB = VB();
            this.KB = WB();
            
            // AB.QB takes KB.YL before the 0.75F scaling below, so it keeps the unscaled value.
            this.AB.QB = this.KB.YL;
            this.HB = this.DB.JV();

            var a = this.CB.GB(this.HB);
            var b = this.CB.IB();
            
            this.KB.YL *= 0.75F;
            
            // PCD.HU also receives XB, so XB can be reached from both the KV and this PCD.
            this.EB = PCD.HU(this.XB);
            
            this.AB.LB = this.EB;
            this.AB.NB = b;
            this.AB.MB = this.HB;
            this.AB.OB = this.KB;
            this.AB.RB = a;
            
            // Setting the parent to null detaches b from its parent before VL and XL are rewritten
            // through LK.
            b.LL.transform.parent = null;
            b.VL = LK.IB(b.VL, 2.269F);
            // The rotation is rebuilt from b.XL's Euler angles through LK.HB with 0F, then LK.KB.
            b.XL = LK.KB(LK.HB(b.XL.eulerAngles, 0F));
            
            ZJ.VB(b, default(float));
        }

        public IEnumerator TB()
        {
            // TB ends at once, so when DLB's AB is a QKB, DLB.HB gives AK.AB an enumerator with no
            // steps.
            yield break;
        }

        private void XB()
        {
            BD.YC.HB();
            
            this.BB.CB(this.XB);
            
            // AK.AB gets AB.TB with the action saved by RB.
            AK.AB(this.AB.TB(this.GB));
        }
        
        private static RND UB()
        {
            var a = XQ.AO.WN.SC;
            
            // UB and WB set EM and FM the same way. VB differs only in its 40F input to FM and its
            // third argument, XQ.AO.WN.JD.
            var b = RND.LR("Title", "you lost!", a);
            b.EM = WNF.OB / 2F;
            b.FM = (float) OG.BB(OG.BB(120F));
            return b;
        }

        private static RND VB()
        {
            var a = RND.LR("Title2", "but", XQ.AO.WN.JD);
            a.EM = WNF.OB / 2F;
            a.FM = (float) OG.BB(OG.BB(40F));
            return a;
        }
        
        private static RND WB()
        {
            var a = XQ.AO.WN.SC;
            
            var b = RND.LR("Title3", "you won the league!", a);
            b.EM = WNF.OB / 2F;
            b.FM = (float) OG.BB(OG.BB(120F));
            return b;
        }

        private readonly RMB AB;
        private readonly KV BB;
        private readonly WJB CB;
        private readonly SKD DB;

        private PCD EB;
        private bool FB;
        private Action GB;
        private float HB;
        private RND IB, JB, KB;
    }
}
