using System;

namespace Dalvitro.Unity.Extensions
{
    public static class MultiplayerExtensions
    {
        /// <summary>
        /// Hands the disposable to the disposer and returns it, so it can be created and tied to its
        /// owner in one expression.
        /// </summary>
        public static T DisposeWith<T>(this T disposable, IDisposer disposer) where T : IDisposable
        {
            disposer.Add(disposable);
            return disposable;
        }

        /// <summary>
        /// The view from the other end of the table: both coordinates change sign.
        /// </summary>
        public static Point MirrorHorizontally(this Point p)
        {
            return new Point(-p.x, -p.y);
        }

        public static bool RoughlyEquals(this Point p1, Point p2, int precision = 5)
        {
            return p1.x.RoughlyEquals(p2.x, precision) && p1.y.RoughlyEquals(p2.y, precision);
        }
    }
}
