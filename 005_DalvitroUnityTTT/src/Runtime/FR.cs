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
            get { return YH.EB(VG.BB(558), WG.BB(0), VG.BB(151), WG.BB(153), false); }
        }
        public static YH BB
        {
            get { return YH.EB(VG.BB(290), WG.BB(268), VG.BB(56), WG.BB(70), true); }
        }
        public static YH CB
        {
            get { return YH.EB(VG.BB(558), WG.BB(155), VG.BB(83), WG.BB(126), false); }
        }
        public static YH DB
        {
            get { return YH.EB(VG.BB(348), WG.BB(268), VG.BB(34), WG.BB(36), false); }
        }
        /// <summary>
        /// EB, FB, GB and HB are a 2x2 block of 132x132 regions at 290 and 424 by 0 and 134, each
        /// pair with a 2-pixel gap.
        /// </summary>
        public static YH EB
        {
            get { return YH.EB(VG.BB(290), WG.BB(134), VG.BB(132), WG.BB(132), false); }
        }
        public static YH FB
        {
            get { return YH.EB(VG.BB(290), WG.BB(0), VG.BB(132), WG.BB(132), false); }
        }
        public static YH GB
        {
            get { return YH.EB(VG.BB(424), WG.BB(134), VG.BB(132), WG.BB(132), false); }
        }
        public static YH HB
        {
            get { return YH.EB(VG.BB(424), WG.BB(0), VG.BB(132), WG.BB(132), false); }
        }
        public static YH IB
        {
            get { return YH.EB(VG.BB(0), WG.BB(0), VG.BB(288), WG.BB(395), false); }
        }
        public static YH JB
        {
            get { return YH.EB(VG.BB(290), WG.BB(340), VG.BB(44), WG.BB(32), false); }
        }
    }
}
