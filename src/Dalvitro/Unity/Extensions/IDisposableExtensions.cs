/*
 * Forwards DisposeIfNotNull unchanged to the Lanrimex.Core helper of the same name.
 */
using System;

namespace Dalvitro.Unity.Extensions
{
    public static class IDisposableExtensions
    {
        public static void DisposeIfNotNull(this IDisposable disposable)
        {
            Lanrimex.Core.Extensions.IDisposableExtensions.DisposeIfNotNull(disposable);
        }
    }
}
