namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A size in design units; CB gives it on the screen, scaled through VG and WG.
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

        public static YK CB(EI a)
        {
            return new YK(VG.BB(VG.BB(a.width)), WG.BB(WG.BB(a.height)));
        }
    }
}
