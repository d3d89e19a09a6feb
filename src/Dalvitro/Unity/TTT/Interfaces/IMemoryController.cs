/*
 * Adds no members, so implementers need only IDisposable's Dispose.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface IMemoryController : IDisposable
    {
    }
}
