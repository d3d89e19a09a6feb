/*
 * Sends claims without tracking them: AN sends an LGE built from QQ's FB, GB and EB and flushes
 * with MC, ZM replies to an id with an MGE flagged by whether RQ is set, and YM only drops QQ.
 */
using UnityEngine;
using Dalvitro.Unity;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SEE : UCE
    {
        public SEE(TC owner, JBB connection, Action<byte> onClaim)
            : base(owner, connection, onClaim) { }

        public override void YM()
        {
            QQ = null;
        }

        protected override void ZM(ushort id)
        {
            CC.OC<MGE>(new MGE(id, RQ != null));
            CC.MC();
        }

        protected override void AN()
        {
            CC.OC<LGE>(new LGE(QQ.FB, QQ.GB, QQ.EB));
            CC.MC();
        }
    }
}
