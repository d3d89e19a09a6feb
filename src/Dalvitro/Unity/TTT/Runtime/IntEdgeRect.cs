using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IntEdgeRect
    {
        /// <summary>
        /// Null only after the parameterless constructor; the Rect getter then builds the rect from
        /// the four edges on first use.
        /// </summary>
        private EdgeRect? cachedRect;

        private int top;
        private int left;
        private int right;
        private int bottom;

        public IntEdgeRect(int left, int bottom, int right, int top)
        {
            Left = left;
            Bottom = bottom;
            Right = right;
            Top = top;

            cachedRect = new EdgeRect(left, bottom, right, top);
        }

        /// <summary>
        /// Edges are truncated toward zero by the int casts, but the cached rect keeps the original
        /// fractional values, so Rect can differ from the int edges.
        /// </summary>
        public IntEdgeRect(EdgeRect rect)
        {
            Left = (int) rect.Left;
            Bottom = (int) rect.Bottom;
            Right = (int) rect.Right;
            Top = (int) rect.Top;

            cachedRect = rect;
        }

        [UsedImplicitly]
        public IntEdgeRect()
        {
            cachedRect = null;
        }

        [UsedImplicitly]
        public int Top
        {
            get { return top; }
            private set { top = value; }
        }

        [UsedImplicitly]
        public int Left
        {
            get { return left; }
            private set { left = value; }
        }

        /// <summary>
        /// The result is cached and the edge setters are private, so it never changes after the
        /// first read.
        /// </summary>
        public EdgeRect Rect
        {
            get
            {
                if (cachedRect.HasValue)
                    return cachedRect.Value;

                cachedRect = new EdgeRect(Left, Bottom, Right, Top);

                return cachedRect.Value;
            }
        }

        [UsedImplicitly]
        public int Right
        {
            get { return right; }
            private set { right = value; }
        }

        [UsedImplicitly]
        public int Bottom
        {
            get { return bottom; }
            private set { bottom = value; }
        }
    }
}
