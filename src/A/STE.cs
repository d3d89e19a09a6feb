/*
 * A flow state whose JB signals UB when the device reports no network reachability and otherwise
 * moves to VTE; its KB calls KGB.HGB.VFB.FB and then moves to YTE.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    public sealed class STE : QTE
    {
        public STE(ATE flow) : base(flow)
        {
        }

        public override void JB()
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                AB.UB();
            }
            else
            {
                this.LB(new VTE(AB));
            }
        }

        public override void KB()
        {
            KGB.HGB.VFB.FB();
            this.LB(new YTE(AB));
        }
    }
}
