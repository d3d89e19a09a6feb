/*
 * Declares an interface extending ZDB, QCB and IDisposable, with a get-only JGB property KQ and
 * eight methods that overlap with VNF by name.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface YNF : ZDB, QCB, IDisposable
    {
        JGB KQ { get; }
        void YT(Action p0, Action p1);
        void AU(string p0);
        /// <summary>
        /// BU here takes one RHB, unlike VNF.BU, so a class implementing both interfaces holds two
        /// BU overloads.
        /// </summary>
        void BU(RHB p0);
        void QT();
        void ST(string p0);
        void FU();
        void JU();
        void XT();
    }
}
