/*
 * Declares an eight-value enum and six controller contracts. Each contract extends SDB, KCB and
 * IDisposable, so every implementation must also be disposable. Several of them share the
 * AP(Action onComplete) signature, which takes a completion callback. The methods pass match,
 * player and item objects (HFB, AEB, FRF) rather than raw values.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The eight values, AB through HB, are not referenced anywhere else in these files.
    /// </summary>
    public enum DSF
    {
        AB,
        BB,
        CB,
        DB,
        EB,
        FB,
        GB,
        HB
    }

    /// <summary>
    /// Most methods take an onComplete callback. PT and QT take a ushort, so their argument ranges
    /// from 0 to 65535.
    /// </summary>
    public interface DKF : SDB, KCB, IDisposable
    {
        void KT(Action onComplete);
        void LT(Action onComplete);
        void MT(HFB match, Action onComplete);
        void NT();
        void OT(string message, Action onComplete);
        void PT(ushort value);
        void QT(ushort value);
        void RT();
        void ST();
        void TT();
    }

    public interface EPF : SDB, KCB, IDisposable
    {
        void AP(Action onComplete);
        void SU();
        void TU();
        void UU();
    }

    /// <summary>
    /// HVF and WRF each add only AP(Action onComplete) to the shared base interfaces.
    /// </summary>
    public interface HVF : SDB, KCB, IDisposable
    {
        void AP(Action onComplete);
    }

    public interface MMF : SDB, KCB, IDisposable
    {
        /// <summary>
        /// Takes two separate actions, unlike the single completion callbacks used elsewhere.
        /// </summary>
        void UT(Action firstAction, Action secondAction);
        void VT(string text);
        void WT(string text);
        void XT(AEB player, AEB opponent, HFB match);
        void MT();
        void OT(string text);
        void LQ();
        void YT(string text);
        void ZT(string text);
        void AU(AEB player, AEB opponent, HFB match);
        void BU();
        void CU();
        void DU(CGB value);
        void EU();
    }

    public interface USF : SDB, KCB, IDisposable
    {
        void AP(Action onComplete);
        void XU();
        /// <summary>
        /// YU and ZU both map the same FRF item, to an XBB and a YBB respectively.
        /// </summary>
        XBB YU(FRF item);
        YBB ZU(FRF item);
        void AV();
        void BV();
        void CV(FRF item);
        void DV(FRF item);
    }

    public interface WRF : SDB, KCB, IDisposable
    {
        void AP(Action onComplete);
    }
}
