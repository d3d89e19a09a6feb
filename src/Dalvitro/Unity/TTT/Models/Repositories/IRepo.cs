/*
 * Disposable read-only store indexed by ushort id. Because of out T it is covariant, so an
 * IRepo<Derived> converts to an IRepo<Base>.
 */
using Dalvitro.Unity.Design;
using System;

namespace Dalvitro.Unity.TTT.Models.Repositories
{
    public interface IRepo<out T> : IDisposable
    {
        [PublicAPI]
        T this[ushort id] { get; }

        [PublicAPI]
        int Count { get; }

        T[] GetAll();
    }
}
