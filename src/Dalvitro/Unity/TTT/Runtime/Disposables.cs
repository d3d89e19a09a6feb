/*
 * Static helpers around IDisposable: Attach registers a disposable with a scope and hands it back,
 * and four differently named methods each forward to the same DisposeIfNotNull extension.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Disposal of fields that may not have been set; a null one is skipped.
    /// </summary>
    public static class Disposables
    {
        /// <summary>
        /// Returning the argument lets a caller create, register and assign a disposable in one
        /// expression.
        /// </summary>
        public static T Attach<T>(T disposable, IDisposalScope scope) where T : IDisposable
        {
            scope.Add(disposable);
            return disposable;
        }

        public static void Dispose(IDisposable disposable)
        {
            disposable.DisposeIfNotNull();
        }

        public static void DisposeIfNotNull(IDisposable disposable)
        {
            disposable.DisposeIfNotNull();
        }

        public static void Release(IDisposable disposable)
        {
            disposable.DisposeIfNotNull();
        }

        public static void SafeDispose(IDisposable disposable)
        {
            disposable.DisposeIfNotNull();
        }
    }
}
