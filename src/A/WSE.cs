/*
 * Controller for the mode select screen. PE runs the exit action, QE and RE ask the view for LL
 * and KL, and TE opens the online lobby only after a reachability check. XC calls BDE.RB.PB unless
 * BDE.RB is null or BDE.SB is set.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using System;
    using UnityEngine;

    public sealed class WSE : CYB<SSE>
    {
        private readonly NU connectivity;
        private readonly Action onExit;

        public WSE(NU connectivity, Action onExit) : base(false)
        {
            this.connectivity = connectivity;
            this.onExit = onExit;
        }

        public void PE()
        {
            this.onExit();
        }

        public void QE()
        {
            base.YC.LL();
        }

        public void RE()
        {
            base.YC.KL();
        }

        public void TE()
        {
            // With no reachability the view shows the RJ dialog; otherwise connectivity.EC
            // receives ML as its first callback and the view's XI as its second.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                base.YC.RJ();
            }
            else
            {
                this.connectivity.EC(new Action(base.YC.ML), new Action(((VV) base.YC).XI));
            }
        }

        protected override void XC()
        {
            // The cast to object makes this a plain reference check that bypasses any == or !=
            // overloads on RB's type.
            if ((object)BDE.RB != null)
            {
                if (BDE.SB)
                {
                    return;
                }
                BDE.RB.PB();
            }
        }
    }
}
