/*
 * Declares an interface of fifteen get-only properties, each of a distinct interface-like type,
 * alongside about twenty methods. Most of the methods take no arguments. It holds no base
 * interfaces, and callers reach the listed types only through these getters.
 */
using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface YHF
    {
        /// <summary>
        /// Fifteen getters run from ZB to NC, and none can be reassigned through this interface.
        /// </summary>
        HIF ZB { get; }
        LHF AC { get; }
        NHF BC { get; }
        IIF CC { get; }
        LIF DC { get; }
        KIF EC { get; }
        JHF FC { get; }
        PIF GC { get; }
        KHF HC { get; }
        RHF IC { get; }
        SHF JC { get; }
        MHF KC { get; }
        UHF LC { get; }
        VHF MC { get; }
        TIF NC { get; }
        void OC(BGF p0);
        void PC(string p0);
        void QC(string p0);
        void RC();
        void SC();
        /// <summary>
        /// TC takes the WFD type that UPF also uses in YB, DC and FD.
        /// </summary>
        void TC(WFD p0, string p1);
        void UC();
        void VC();
        void WC();
        void XC();
        void YC();
        void ZC();
        /// <summary>
        /// AD and CD are each overloaded: a call with no arguments binds to the parameterless form,
        /// and a call with two bools binds to the other.
        /// </summary>
        void AD();
        void AD(bool p0, bool p1);
        void BD();
        void CD();
        void CD(bool p0, bool p1);
        void DD(QHF p0);
        void ED();
    }
}
