/*
 * Null-tolerant disposal helpers: dispose now, dispose after a delay through Delay, or tie
 * disposal to a hub or owner so it happens when they run their callbacks.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class DisposableExtensions
    {
        public static void SafeDispose(this IDisposable disposable)
        {
            disposable.SafeDispose(0f);
        }

        public static void SafeDispose(this IDisposable disposable, float timeout)
        {
            if (disposable == null) return;

            // Timeouts that Numeric.RoughlyEquals treats as zero at precision 3 dispose at once.
            // Others wait through Delay.For and then dispose with no further delay.
            if (Numeric.RoughlyEquals(timeout, 0f, 3))
            {
                disposable.Dispose();
            }
            else
            {
                Delay.For(timeout).Then(delegate { disposable.SafeDispose(); });
            }
        }

        /// <summary>
        /// Registers disposal with the hub and returns the same instance, so it can be chained onto
        /// a creation expression.
        /// </summary>
        public static A DisposeWith<A>(this A disposable, IDisposalHub services) where A : IDisposable
        {
            services.Add(delegate { disposable.SafeDispose(); });

            return disposable;
        }

        public static A DisposeWith<A>(this A disposable, LifetimeObject owner) where A : IDisposable
        {
            owner.NotifierHub.Add(delegate { disposable.SafeDispose(); });

            return disposable;
        }
    }
}
