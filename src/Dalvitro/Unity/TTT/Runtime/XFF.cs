/*
 * Disposable contract with a single method, IB, taking an Action.
 */
using UnityEngine;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface XFF : IDisposable
    {
        void IB ( Action p0 );
    }
}
