/*
 * Wires a state graph. YB, SB, RB, VB and WB each reach TB via GB, and TB leads back to YB through
 * DB<LID>, as UB does.
 */
using Lanrimex.Unity.Core.FSM;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IFC : ZDC
    {
        public override void GE()
        {
            UE(UB).DB<LID>(YB);
            UE(YB).EB(LB).BB(HB).CB<ZYC>(SB).FB<UID>(RB).GB(TB);
            UE(SB).EB(MB).CB<UID>(RB).GB(TB);
            UE(RB).EB(IB).CB<JFC>(VB).GB(TB);
            UE(VB).EB(KB).BB(GB).CB<UID>(WB).GB(TB);
            UE(WB).BB<JFC>(VB).GB(TB);
            UE(TB).EB(JB).BB(FB).DB<LID>(YB);
        }
    }
}
