/*
 * On entry it passes a TGE to WP.JC, attaching GU through DB and HU with 5.0f through EB, and
 * registers OnHandshake for NGE before the base entry runs. When a turn ends it starts a 4.0f AH;
 * an NGE stores the remote value, answers with the local value and calls HD.LN, and the timer
 * calls HD.LN without the exchange.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A {
    public sealed class CFE : BFE {
        AH timeout;

        public CFE(WEE owner) : base(owner) {
        }

        public override void CL() {
            timeout = UJ.BB(new AH(4.0f, this.OnTimeoutElapsed), this);
            timeout.MB();
        }

        void OnHandshake(NGE message) {
            UJ.AB(timeout);

            HD.VP.QN.QB.CB(message.GF);

            var localValue = HD.VP.PN.QB.DB;

            WP.OC(new NGE(localValue));
            WP.MC();

            HD.LN();
        }

        void OnTimeoutElapsed() {
            HD.LN();
        }

        protected override void JM() {
            WP.JC(new TGE()).DB(this.GU).EB(5.0f, this.HU).LB();

            WP.QC<NGE>(this.OnHandshake, this);

            base.JM();
        }
    }
}
