using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class UJ
    {
        /// <summary>
        /// Disposes at once; a null target is ignored.
        /// </summary>
        public static void AB(this IDisposable disposable)
        {
            disposable.AB(0f);
        }

        public static void AB(this IDisposable disposable, float timeout)
        {
            if (disposable == null) return;

            // Timeouts treated as zero by the comparison dispose now; others schedule disposal
            // after that many seconds.
            if (GK.MB(timeout, 0f, 3))
            {
                disposable.Dispose();
            }
            else
            {
                Delay.For(timeout).Then(delegate { disposable.AB(); });
            }
        }

        /// <summary>
        /// Registers disposal with the given services and returns the same object so calls can be
        /// chained.
        /// </summary>
        public static A BB<A>(this A disposable, TC services) where A : IDisposable
        {
            services.BJ(delegate { disposable.AB(); });

            return disposable;
        }

        public static A BB<A>(this A disposable, PN owner) where A : IDisposable
        {
            owner.HL.BJ(delegate { disposable.AB(); });

            return disposable;
        }
    }
}
