/*
 * Extends IDisposable with a read-only IsDisposed property.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface UC : IDisposable
    {
        bool IsDisposed { get; }
    }
}
