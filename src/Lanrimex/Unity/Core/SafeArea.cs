/*
 * Holds inset amounts for each screen edge as integers, alongside a YRect of the same values that
 * is built lazily when absent.
 */
using JetBrains.Annotations;

namespace Lanrimex.Unity.Core
{
    public class SafeArea
        {
            private YRect? rect;

            public SafeArea(int left, int top, int right, int bottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
                rect = new YRect(left, top, right, bottom);
            }

            public SafeArea(YRect rect)
            {
                // The casts truncate toward zero (16.7 becomes 16), while the stored YRect keeps
                // the original floats, so Rect may differ slightly from the integer properties.
                Left = (int)rect.Left;
                Top = (int)rect.Top;
                Right = (int)rect.Right;
                Bottom = (int)rect.Bottom;
                this.rect = rect;
            }

            [PublicAPI]
            public SafeArea()
            {
                // All edges stay zero; Rect then builds and caches a zero YRect on its first read.
                rect = null;
            }

            [PublicAPI]
            public int Bottom { get; private set; }

            [PublicAPI]
            public int Left { get; private set; }

            public YRect Rect
            {
                get
                {
                    if (rect.HasValue)
                    {
                        return rect.Value;
                    }

                    rect = new YRect(Left, Top, Right, Bottom);

                    return rect.Value;
                }
            }

            [PublicAPI]
            public int Right { get; private set; }

            [PublicAPI]
            public int Top { get; private set; }
        }
}
