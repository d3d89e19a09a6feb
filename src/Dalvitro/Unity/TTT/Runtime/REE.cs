/*
 * Applies target changes and remote XLE updates without sending anything back. HN and IN pass null
 * as the completion callback. OnUpdateTargetsReceived overwrites RB and calls AC on each target
 * for which HD.EB(current OB, received value, 3) is false.
 */
using UnityEngine;
using Dalvitro.Unity;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class REE : ODE
    {
        public REE(TC owner, JBB connection, Action first, Action second, Action third)
            : base(owner, first, second, third)
        {
            // Listen for updates
            connection.QC<XLE>(OnUpdateTargetsReceived, this);
        }

        public override void HN(byte index, byte value)
        {
            KDE target = EF[index];
            target.MB = false;
            target.YB(value, null);
            // Only the BF target triggers CF here (DF in IN); other targets just take the value.
            if (target == BF)
                CF();
        }

        public override void IN(byte index)
        {
            KDE target = EF[index];
            target.MB = false;
            target.ZB(null);
            if (target == BF)
                DF();
        }

        private void OnUpdateTargetsReceived(XLE update)
        {
            TL.JB("OnUpdateTargetsCommandReceived \n\n\n" + update, new object[]{});
            // Indexes update.SG with each EF position, so SG must hold at least EF.Length entries.
            for (byte i = 0; i < EF.Length; i++)
            {
                KDE target = EF[i];
                QG current = target.OB;
                QG received = HD.BB(update.SG[i]);

                if (!HD.EB(current, received, 3))
                {
                    target.RB = received;
                    target.AC();
                }
            }
        }
    }
}
