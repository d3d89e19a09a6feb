/*
 * Read-only contract of 44 BQF getters, named AB to ZB and then AC to RC. Every member is a getter
 * of the same type BQF, so an implementer must supply all 44 values. The naming matches the first
 * 44 members of RTE.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface WKF
    {
        BQF AB { get;}
        BQF BB { get;}
        BQF CB { get;}
        BQF DB { get;}
        BQF EB { get;}
        BQF FB { get;}
        BQF GB { get;}
        BQF HB { get;}
        BQF IB { get;}
        BQF JB { get;}
        BQF KB { get;}
        BQF LB { get;}
        BQF MB { get;}
        BQF NB { get;}
        BQF OB { get;}
        BQF PB { get;}
        BQF QB { get;}
        BQF RB { get;}
        BQF SB { get;}
        BQF TB { get;}
        BQF UB { get;}
        BQF VB { get;}
        BQF WB { get;}
        BQF XB { get;}
        BQF YB { get;}
        BQF ZB { get;}
        BQF AC { get;}
        BQF BC { get;}
        BQF CC { get;}
        BQF DC { get;}
        BQF EC { get;}
        BQF FC { get;}
        BQF GC { get;}
        BQF HC { get;}
        BQF IC { get;}
        BQF JC { get;}
        BQF KC { get;}
        BQF LC { get;}
        BQF MC { get;}
        BQF NC { get;}
        BQF OC { get;}
        BQF PC { get;}
        BQF QC { get;}
        BQF RC { get;}
    }
}
