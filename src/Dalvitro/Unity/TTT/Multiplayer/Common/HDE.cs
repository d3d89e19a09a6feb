/*
 * An FDE that does no judging of its own: LC copies six values straight into base state, and XB
 * only clears UB.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class HDE : FDE
    {
        public HDE(WX host) : base(host)
        {
        }

        public void LC(byte state, float progress, uint sequence, GX phase, ushort? pending, byte extra)
        {
            // The writes do not follow the parameter order: the third argument goes to SB and the
            // fourth to QB.
            base.NB = state;
            base.PB = progress;
            base.QB = phase;
            base.SB = sequence;
            base.UB = pending;
            base.WB = extra;
        }

        protected override void XB(ushort value)
        {
            base.UB = null;
        }
    }
}
