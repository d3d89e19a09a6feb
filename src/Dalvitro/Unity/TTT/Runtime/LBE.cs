/*
 * Binds the left meter's first, last and second bars and its triangle by child name under the
 * given panel.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    internal sealed class LBE : KBE
    {
        public LBE(OD panelL)
        {
            EB = FK.HB(panelL, "firstBar_scaleX_L");
            FB = FK.HB(panelL, "lastBar_scaleX_L");
            GB = FK.HB(panelL, "secondBar_scaleX_L");
            HB = FK.HB(panelL, "triangle_scaleXZ_L");
        }
    }
}
