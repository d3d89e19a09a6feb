/*
 * GE calls UE for each of UB, YB, SB, RB, VB, WB and TB and chains calls on the result. The type
 * arguments RHD, FYC, AID and PEC are each paired with the member that call leads to, and the
 * chain beginning at UB leads into YB.
 */
using Lanrimex.Unity.Core.Event;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OEC :
        FDC
    {
        public OEC()
            : base()
        { }

        public override void GE()
        {
            UE(UB).
                DB<RHD>(YB);
            UE(YB).
                EB(LB).
                BB(HB).
                CB<FYC>(SB).
                FB<AID>(RB).
                GB(TB);
            UE(SB).
                EB(MB).
                CB<AID>(RB).
                GB(TB);
            UE(RB).
                EB(IB).
                CB<PEC>(VB).
                GB(TB);
            UE(VB).
                EB(KB).
                BB(GB).
                CB<AID>(WB).
                GB(TB);
            // WB and VB point at each other, VB through AID and WB through PEC, so the two can
            // alternate.
            UE(WB).
                BB<PEC>(VB).
                GB(TB);
            // TB ends with the same DB<RHD>(YB) call that UB makes, so both lead back to YB.
            UE(TB).
                EB(JB).
                BB(FB).
                DB<RHD>(YB);
        }
    }  
}
