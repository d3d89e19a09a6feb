/*
 * Declares an interface extending ZDB, QCB and IDisposable whose methods mostly take strings or
 * HEB and OFB values. It shares YT, AU, QT, ST and FU with YNF, so one class implementing both
 * satisfies those members with a single method each.
 */
using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface VNF : ZDB, QCB, IDisposable
    {
        void YT(Action p0, Action p1);
        void ZT(string p0);
        void AU(string p0);
        /// <summary>
        /// BU and EU have identical parameter lists, two HEB values and an OFB, so the compiler
        /// cannot catch a call made to the wrong one.
        /// </summary>
        void BU(HEB p0, HEB p1, OFB p2);
        void QT();
        void ST(string p0);
        void NQ();
        void CU(string p0);
        void DU(string p0);
        void EU(HEB p0, HEB p1, OFB p2);
        void FU();
        void GU();
        /// <summary>
        /// HU takes the JGB type that YNF exposes through KQ.
        /// </summary>
        void HU(JGB p0);
        void IU();
    }
}
