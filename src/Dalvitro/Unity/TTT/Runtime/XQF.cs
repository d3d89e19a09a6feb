/*
 * Disposable contract with a set-only UQF property and three parameterless void methods.
 */
using UnityEngine;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface XQF : IDisposable
    {
        UQF HB { set;}
        void IB();
        void JB();
        void KB();
    }
}
