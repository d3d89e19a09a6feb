/*
 * Matches MGE responses against the claim held in QQ, which AN sends as an LGE and keeps in
 * pendingClaim. A response is ignored unless QQ is set and its DF equals QQ.FB; a matching
 * response with FF false clears QQ.
 */
using UnityEngine;
using Dalvitro.Unity;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Sends claim commands to the server and checks the responses.
	/// </summary>
    public sealed class QEE : UCE
    {
        /// <summary>
        /// Last LGE sent by AN; YM calls BE on it before dropping it and QQ.
        /// </summary>
        LGE pendingClaim;

        public QEE(TC owner, JBB connection, Action<byte> onClaim)
            : base(owner, connection, onClaim) 
        {
            connection.QC<MGE>(OnClaimResponse, HL);
        }
        
        public override void YM()
        {
            if (pendingClaim != null)
                pendingClaim.BE();
            pendingClaim = null;
            QQ = null;
        }

        private void OnClaimResponse(MGE response)
        {
            if (QQ == null)
            {
                TL.JB("Received a response when we have no pending claim: {0}", new object[] { response.DF });
                return;
            }

            // Example: with QQ.FB of 5, a response with DF 4 is logged and leaves QQ untouched.
            if (response.DF != QQ.FB)
            {
                TL.JB("Received an unexpected response: {0} vs {1}", new object[] { response.DF, QQ.FB });
                return;
            }

            // If the response wasn't claimed
            if (!response.FF)
            {
                QQ = null;
            }
        }
        
        protected override void AN()
        {
            pendingClaim = new LGE(QQ.FB, QQ.GB, QQ.EB);
            CC.OC<LGE>(pendingClaim);
            CC.MC();
        }
    }
}
