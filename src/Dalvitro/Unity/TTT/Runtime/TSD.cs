/*
 * Implements QBB and IDisposable with empty CB and Dispose bodies.
 */
using System;
using UnityEngine;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TSD : QBB, IDisposable
    {
        public void Dispose()
        {
        }

        public void CB()
        {
        }
    }
}
