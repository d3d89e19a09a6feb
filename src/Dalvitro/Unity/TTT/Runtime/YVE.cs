/*
 * Declares an empty interface whose only contract is IDisposable's Dispose.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface YVE : IDisposable
    {
    }
}
