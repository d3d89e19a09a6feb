namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A point in design units; CB gives it on the screen, scaled through ScaledX and ScaledY.
    /// </summary>
    public struct UG
    {
        private readonly float x;
        private readonly float y;

        public UG(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Point2D CB(UG a)
        {
            return new Point2D(ScaledX.BB(ScaledX.BB(a.x)), ScaledY.BB(ScaledY.BB(a.y)));
        }

        public static Point2D toPoint(UG a)
        {
            return CB(a);
        }
    }
}
