namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A size in design units; ToScreen gives it on the screen, scaled through ScaledX and ScaledY.
    /// </summary>
    public struct DesignSize
    {
        private readonly float width;
        private readonly float height;

        public DesignSize(float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        public static Dimensions ToScreen(DesignSize a)
        {
            return new Dimensions(ScaledX.BB(ScaledX.BB(a.width)), ScaledY.BB(ScaledY.BB(a.height)));
        }
    }
}
