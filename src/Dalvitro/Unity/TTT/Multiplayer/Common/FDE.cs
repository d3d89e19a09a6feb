/*
 * Abstract AX controller over ADE entries that starts RB at its default value and maps four public
 * calls onto the base DC and CC with fixed arguments.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public abstract class FDE : AX<ADE>
    {
        private static int MB;

        protected FDE(WX host) : base(host)
        {
            RB = default(JAB);
        }

        public void FC()
        {
            DC(JAB.WG);
        }

        public void GC()
        {
            CC(JAB.KG, 0);
        }

        public void HC()
        {
            CC(JAB.XG, 50);
        }

        public void IC(float amount)
        {
            // amount scales the base 50, so 0.5 sends 25 and 1 sends 50, the same value HC uses.
            CC(JAB.TG, (byte)(50f * amount));
        }

        protected override byte YB(JAB state)
        {
            // JAB.RG maps to 5 and every other state maps to 10.
            if (state == JAB.RG)
            {
                return 5;
            }

            return 10;
        }
    }
}
