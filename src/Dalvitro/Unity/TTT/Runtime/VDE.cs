/*
 * VDE starts RB at PBB.EB and reports states through DC and CC. FC sends PBB.BC; GC, HC and IC
 * send a progress byte with CC. YB returns 5 for PBB.FC and 10 for every other state. WDE takes
 * its values from a JY, as LEE does. XDE is filled directly through LC and clears UB on each
 * incoming value.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class VDE : FY<QDE>
    {
        protected VDE(BZ context) : base(context) => RB = PBB.EB;

        public void FC() => DC(PBB.BC);

        public void GC() => CC(PBB.CC, 0);

        public void HC() => CC(PBB.EC, 50);

        /// <summary>
        /// Scales progress to the 0 to 50 range used by GC and HC, truncating: 0.5 gives 25, 0.99
        /// gives 49 and 1 gives 50.
        /// </summary>
        public void IC(float progress) => CC(PBB.DC, (byte) (50f * progress));

        protected override byte YB(PBB state) => state == PBB.FC ? (byte) 5 : (byte) 10;
    }

    public sealed class WDE : VDE
    {
        private readonly JY LB;

        public WDE(WBB source, BZ context) : base(context) => LB = new JY(source);

        protected override void XB(ushort value)
        {
            LB.DB(BB.KB, QB, value, out bool done, out ushort? next);
            UB = next;
            VB = done;
        }
    }

    public sealed class XDE : VDE
    {
        public XDE(BZ context) : base(context) { }

        /// <summary>
        /// Copies every argument into its property at once: a to NB, b to PB, c to SB, d to QB, e
        /// to UB and f to WB.
        /// </summary>
        public void LC(byte a, float b, uint c, LY d, ushort? e, byte f)
        {
            NB = a;
            PB = b;
            QB = d;
            SB = c;
            UB = e;
            WB = f;
        }

        protected override void XB(ushort value) => UB = null;
    }
}
