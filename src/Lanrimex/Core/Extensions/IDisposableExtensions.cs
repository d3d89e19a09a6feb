/*
 * Extension method that calls Dispose only on a non-null reference; a null receiver is skipped
 * without error.
 */
using System;

namespace Lanrimex.Core.Extensions
{
    public static class IDisposableExtensions
    {
        public static void DisposeIfNotNull(this IDisposable disposable)
        {
            if(disposable!=null)
            {
                disposable.Dispose();
            }
        }
    }
}
