namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A size in design units; CB gives it on the screen, scaled through ScaledX and ScaledY.
    /// </summary>
    public struct EI
    {
        private readonly float width;
        private readonly float height;

        public EI(float width, float height)
        {
            this.width = width;
            this.height = height;
        }

        public static Dimensions CB(EI a)
        {
            return new Dimensions(ScaledX.BB(ScaledX.BB(a.width)), ScaledY.BB(ScaledY.BB(a.height)));
        }
    }
}
