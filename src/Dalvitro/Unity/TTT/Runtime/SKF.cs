/*
 * Disposable contract extending MX and BW and adding AP, which takes an Action; UQE and VYE
 * declare the same shape.
 */
using UnityEngine;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface SKF : MX , BW , IDisposable
    {
        void AP ( Action p0 );
    }
}
