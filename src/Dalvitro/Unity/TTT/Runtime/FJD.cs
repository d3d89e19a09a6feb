/*
 * Extends QD and PD and is disposable. It holds Vector3 and nullable Vector3 state, raises SP with
 * an FJD, and offers thirteen parameterless actions plus GQ, HQ and IQ.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface FJD : QD, IDisposable, PD {
        Vector3 BP { get; }
        float CP { get; set; }
        /// <summary>
        /// DP is write-only, so its value cannot be read back through this type.
        /// </summary>
        bool DP { set; }
        Vector3? FP { get; set; }
        Vector3? GP { get; set; }
        float HP { get; set; }
        EIB? IP { get; set; }
        ANB JP { get; }
        Vector3 KP { get; }
        Vector3? LP { get; }
        Vector3? MP { get; set; }
        Vector3? NP { get; set; }
        Vector3? OP { get; }
        float QP { get; }
        Vector3 RP { get; }
        int? EP { get; }

        /// <summary>
        /// SP passes the FJD as its argument, so one handler can serve several instances.
        /// </summary>
        event Action<FJD> SP;

        void TP();
        void UP();
        void VP();
        void WP();
        void XP();
        void YP();
        void ZP();
        void AQ();
        void BQ();
        void CQ();
        void DQ();
        void EQ();
        void FQ();
        void GQ(float? value);
        void HQ(NXB value);
        void IQ(SXB value);
    }
}
