/*
 * Disposable contract of four void methods, the first taking an optional callback.
 */
using UnityEngine;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TQF : IDisposable
    {
        /// <summary>
        /// p0 defaults to null, so a bare MB() call passes null to the implementation.
        /// </summary>
        void MB ( Action p0 = null );
        void NB();
        void OB();
        void PB();
    }
}
