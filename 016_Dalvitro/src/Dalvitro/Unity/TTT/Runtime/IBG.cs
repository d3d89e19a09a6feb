using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IBG
    {
        /// <summary>
        /// Null only after the parameterless constructor; the HB getter then builds the rect from
        /// the four edges on first use.
        /// </summary>
        private MBG? cachedRect;

        private int top;
        private int left;
        private int right;
        private int bottom;

        public IBG(int left, int bottom, int right, int top)
        {
            GB = left;
            JB = bottom;
            IB = right;
            FB = top;

            cachedRect = new MBG(left, bottom, right, top);
        }

        /// <summary>
        /// Edges are truncated toward zero by the int casts, but the cached rect keeps the original
        /// fractional values, so HB can differ from the int edges.
        /// </summary>
        public IBG(MBG rect)
        {
            GB = (int) rect.JB;
            JB = (int) rect.NB;
            IB = (int) rect.LB;
            FB = (int) rect.GB;

            cachedRect = rect;
        }

        [UsedImplicitly]
        public IBG()
        {
            cachedRect = null;
        }

        [UsedImplicitly]
        public int FB
        {
            get { return top; }
            private set { top = value; }
        }

        [UsedImplicitly]
        public int GB
        {
            get { return left; }
            private set { left = value; }
        }

        /// <summary>
        /// The result is cached and the edge setters are private, so it never changes after the
        /// first read.
        /// </summary>
        public MBG HB
        {
            get
            {
                if (cachedRect.HasValue)
                    return cachedRect.Value;

                cachedRect = new MBG(GB, JB, IB, FB);

                return cachedRect.Value;
            }
        }

        [UsedImplicitly]
        public int IB
        {
            get { return right; }
            private set { right = value; }
        }

        [UsedImplicitly]
        public int JB
        {
            get { return bottom; }
            private set { bottom = value; }
        }
    }
}
