/*
 * Disposable contract with a single method, GB, taking an Action.
 */
using UnityEngine;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface YFF : IDisposable
    {
        void GB(Action p0);
    }
}
