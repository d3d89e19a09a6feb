/*
 * Disposable contract combining a GBB getter, a write-only NCF property and a generic method MB.
 */
using UnityEngine;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface SBF : IDisposable
    {
        GBB KB { get;}
        /// <summary>
        /// Set-only, so nothing reads LB back through this interface; UBF exposes an LB of the same
        /// type as a getter.
        /// </summary>
        NCF LB { set;}
        /// <summary>
        /// A must be a reference type implementing AD, so value types fail at compile time.
        /// </summary>
        void MB<A> ( A p0 ) where A : class , AD;
    }
}
