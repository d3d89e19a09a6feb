/*
 * Binds the right meter's first, last and second bars and its triangle by child name under the
 * given panel.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    internal sealed class NBE : KBE
    {
        public NBE(OD panelR)
        {
            EB = FK.HB(panelR, "firstBar_scaleX_R");
            FB = FK.HB(panelR, "lastBar_scaleX_R");
            GB = FK.HB(panelR, "secondBar_scaleX_R");
            HB = FK.HB(panelR, "triangle_scaleXZ_R");
        }
    }
}
