/*
 * Extends TDE: after the base registers ShowResult, it sends the player's total in an NGE and
 * writes the GF of the NGE reply into the opponent's total.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class UDE : TDE
    {
        private static Action _ignoreTimeout;

        public UDE(WEE state) : base(state)
        {
        }

        private void OnScoreReceived(NGE message) => HD.get_VP().get_QN().get_QB().CB(message.GF);

        protected override void JM()
        {
            base.JM();
            uint score = HD.get_VP().get_PN().get_QB().get_DB();
            LBB request = get_WP().JC(new NGE(score)).CB<NGE>(OnScoreReceived);
            float timeout = 5f;
            if ((object)_ignoreTimeout == null)
            {
                _ignoreTimeout = IgnoreTimeout;
            }
            Action action = _ignoreTimeout;
            // EB gets 5 and the empty IgnoreTimeout, so when the timeout fires nothing happens and
            // the opponent total keeps whatever value it already had.
            request.EB(timeout, action).LB();
        }

        private static void IgnoreTimeout()
        {
        }
    }
}
