/*
 * Chooses between the two WDB builders BEB.IB and BEB.HB by comparing d.FB.DB.GB with d.GB.DB.GB,
 * and keeps the matching BEB Action for FB. It then builds a WYC from the same ADD and forwards
 * the WYC's KO, LO and JO events to the callbacks k, l and j. FB and HB both lead to IB, which
 * runs the callback m and then CB.UI. Dispose sets EB, and after that FB, HB and Dispose return at
 * once. GB has no such check.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class DLB : IDisposable
    {
        public DLB(BEB a, SKD b, TJD d, PFD e, PFD f, NFB g, Action<TJD> h, Action<TJD> i, Action j, Action k,
            Action<IZ> l, Action m)
        {
            this.BB = m;
            
            var n = new ADD(d);
            
            // The test is a strict greater-than. When both GB values are equal, for example 3 and
            // 3, o is false, the else branch runs, and i(d) is called instead of h(d).
            var o = d.FB.DB.GB > d.GB.DB.GB;

            LHB.IHB.CHB.AB(f.QB, d);
            
            if (o)
            {
                LHB.IHB.CHB.DB(f.QB, d.FB.DB.IB, d.GB.DB.IB);
                
                h(d);
                
                // DB keeps the Action that belongs to the chosen branch, so FB later passes the
                // matching one to HG.BB.
                this.DB = a.KB;
                this.AB = a.IB(e.QB, b, n);
            }
            else
            {
                LHB.IHB.CHB.CB(f.QB, d.FB.DB.IB, d.GB.DB.IB);
                
                i(d);
                
                this.DB = a.JB;
                this.AB = a.HB(e.QB, b, n, g);
            }
            
            // CB is built from the same ADD n after AB is set. LO hands CB itself to l through KB,
            // and JO passes j to CB.ON through JB.
            this.CB = WYC.IO(e, f, n, a.GB);
            this.CB.KO += k;
            this.CB.LO +=  () => this.KB(l);
            this.CB.JO += () => this.JB(j);
        }

        public void FB()
        {
            if (this.EB) return;
            
            HG.BB(this.DB);
            
            NJ.AB(1.9F).BB(XLB.JB.PB);
            
            // IB is passed to the chain after AB.RB instead of being called directly, so m and
            // CB.UI run from the chain.
            MC.CB(0.1F)
                .DB(this.AB.RB)
                .GB(this.IB)
                .FB();
        }

        public void Dispose()
        {
            // Once EB is set, repeated Dispose calls, FB and HB do nothing.
            if (this.EB) return;
            
            this.EB = true;
            
            UJ.AB(this.AB);
            UJ.AB(this.CB);
        }

        public void GB()
        {
            // Unlike FB and HB, GB does not check EB before it reaches AB and CB.
            this.AB.SB();
            this.CB.VI();
        }

        public void HB()
        {
            if (this.EB) return;
            
            XLB.JB.PB();
            
            // The value from AB.TB() goes to AK.AB before IB runs. ILB uses the same call shape
            // for its OG coroutine.
            AK.AB(this.AB.TB());
            
            this.IB();
        }

        private void IB()
        {
            // The constructor's callback m runs before CB.UI.
            this.BB();
            this.CB.UI();
        }

        private void JB(Action a) => this.CB.ON(a);

        private void KB(Action<IZ> a) => a(this.CB);

        private readonly WDB AB;
        private readonly Action BB;
        private readonly WYC CB;
        private readonly Action DB;
        private bool EB;
    }
}
