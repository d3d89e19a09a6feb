/*
 * Declares a standalone interface, with no base interfaces and no IDisposable, that ZHF exposes
 * through its ID property. Many of its methods take a ZEB and BFB pair followed by Action
 * callbacks, and several return UGB, FPF or CPF values to the caller.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface UPF
    {
        void VB();
        UGB WB(string p0, ZEB p1, BFB p2, System.Action p3, System.Action p4, System.Action p5);
        void XB(System.Action p0);
        void YB(string p0, WFD p1, int p2, System.Action p3);
        void ZB();
        void AC(System.Action p0, OFB p1);
        void BC(RFC.LFC p0);
        UGB CC(ZEB p0, BFB p1, System.Action p2);
        /// <summary>
        /// The byte parameter limits p4 to 0 through 255, so a caller holding an int must cast it,
        /// and values outside that range wrap or fail depending on the checked context.
        /// </summary>
        UGB DC(string p0, ZEB p1, BFB p2, WFD p3, byte p4, System.Action p5, System.Action p6, System.Action p7);
        DGB EC(QHB p0);
        JHB FC(RHB p0);
        /// <summary>
        /// GC and HC have identical signatures, so swapping one call for the other compiles without
        /// error, and only the method name selects the behaviour.
        /// </summary>
        UGB GC(ZEB p0, BFB p1, System.Action p2, System.Action p3, System.Action p4);
        UGB HC(ZEB p0, BFB p1, System.Action p2, System.Action p3, System.Action p4);
        JPF IC(ZEB p0, BFB p1, System.Action p2);
        void JC();
        WB KC(QGB p0, bool p1, System.Action p2);
        void LC(bool p0, BIB p1, System.Action p2);
        WB MC(QGB p0, BIB p1, System.Action p2);
        void NC();
        void OC(System.Action p0);
        void PC();
        void QC();
        void RC();
        /// <summary>
        /// SC and TC also share one signature, both returning FPF from two Action arguments.
        /// </summary>
        FPF SC(System.Action p0, System.Action p1);
        FPF TC(System.Action p0, System.Action p1);
        /// <summary>
        /// UC and VC both default p0 to null. That default applies only when the call is made
        /// through a UPF-typed reference, and the implementation then receives null.
        /// </summary>
        CPF UC(System.Action p0 = null);
        CPF VC(System.Action p0 = null);
        void WC(System.Action p0);
        void XC();
        void YC();
        /// <summary>
        /// ZC and AD both take a single CIB, and FD takes two CIB values after an int and a WFD.
        /// </summary>
        void ZC(CIB p0);
        void AD(CIB p0);
        void BD();
        void CD();
        void DD();
        void ED();
        void FD(int p0, WFD p1, CIB p2, CIB p3, System.Action p4);
    }
}
