/*
 * Disposable contract extending MX and BW and adding AP(Action), the same shape as SKF and VYE.
 */
using UnityEngine;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface UQE : MX, BW, IDisposable
    {
        void AP ( Action p0 );
    }
}
