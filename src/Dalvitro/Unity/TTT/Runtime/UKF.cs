/*
 * Declares an interface that extends ZDB, QCB and IDisposable and holds sixteen void methods. Most
 * of them take Action callbacks, several paired with a leading string. Because it is IDisposable,
 * holders can release an implementation through Dispose or a using statement.
 */
using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The type declared here is named UKQ, not UKF, so code that refers to it must use UKQ.
    /// </summary>
    public interface UKQ : ZDB, QCB, IDisposable
    {
        /// <summary>
        /// When a caller omits the argument through this interface, the implementation receives
        /// null, so invoking the callback without a check would throw NullReferenceException.
        /// </summary>
        void HQ(Action p0 = null);
        void DT(Action p0);
        void ET();
        void FT();
        void GT(Action p0);
        void AS(string p0, Action p1);
        void HT(Action p0);
        /// <summary>
        /// ES and JT share the signature string, Action, Action, so only the method name tells the
        /// two apart.
        /// </summary>
        void ES(string p0, Action p1, Action p2);
        void FS(string p0, Action p1);
        void GS(Action p0);
        void JT(string p0, Action p1, Action p2);
        void KT(string p0, Action p1);
        void HS(string p0, Action p1);
        void LT(string p0, Action p1);
        void MT();
        void NT(string p0, Action p1);
    }
}
