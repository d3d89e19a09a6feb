namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    /// <summary>
    /// Pixel regions of one atlas. BB is the only entry passing true as the last argument; the
    /// meaning of that flag rests with YH.EB.
    /// </summary>
    public static class FR
    {
        public static YH AB
        {
            get { return YH.EB(ScaledX.BB(558), ScaledY.BB(0), ScaledX.BB(151), ScaledY.BB(153), false); }
        }
        public static YH BB
        {
            get { return YH.EB(ScaledX.BB(290), ScaledY.BB(268), ScaledX.BB(56), ScaledY.BB(70), true); }
        }
        public static YH CB
        {
            get { return YH.EB(ScaledX.BB(558), ScaledY.BB(155), ScaledX.BB(83), ScaledY.BB(126), false); }
        }
        public static YH DB
        {
            get { return YH.EB(ScaledX.BB(348), ScaledY.BB(268), ScaledX.BB(34), ScaledY.BB(36), false); }
        }
        /// <summary>
        /// EB, FB, GB and HB are a 2x2 block of 132x132 regions at 290 and 424 by 0 and 134, each
        /// pair with a 2-pixel gap.
        /// </summary>
        public static YH EB
        {
            get { return YH.EB(ScaledX.BB(290), ScaledY.BB(134), ScaledX.BB(132), ScaledY.BB(132), false); }
        }
        public static YH FB
        {
            get { return YH.EB(ScaledX.BB(290), ScaledY.BB(0), ScaledX.BB(132), ScaledY.BB(132), false); }
        }
        public static YH GB
        {
            get { return YH.EB(ScaledX.BB(424), ScaledY.BB(134), ScaledX.BB(132), ScaledY.BB(132), false); }
        }
        public static YH HB
        {
            get { return YH.EB(ScaledX.BB(424), ScaledY.BB(0), ScaledX.BB(132), ScaledY.BB(132), false); }
        }
        public static YH IB
        {
            get { return YH.EB(ScaledX.BB(0), ScaledY.BB(0), ScaledX.BB(288), ScaledY.BB(395), false); }
        }
        public static YH JB
        {
            get { return YH.EB(ScaledX.BB(290), ScaledY.BB(340), ScaledX.BB(44), ScaledY.BB(32), false); }
        }
    }
}
