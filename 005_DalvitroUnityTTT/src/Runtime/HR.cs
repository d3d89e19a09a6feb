namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    /// <summary>
    /// Regions of a wider atlas with coordinates up to 1010 across. IB and PB are the only entries
    /// passing true as the last argument.
    /// </summary>
    public static class HR
    {
        public static YH AB
        {
            get { return YH.EB(VG.BB(888), WG.BB(410), VG.BB(94), WG.BB(32), false); }
        }
        public static YH BB
        {
            get { return YH.EB(VG.BB(856), WG.BB(326), VG.BB(90), WG.BB(82), false); }
        }
        public static YH CB
        {
            get { return YH.EB(VG.BB(860), WG.BB(466), VG.BB(136), WG.BB(40), false); }
        }
        public static YH DB
        {
            get { return YH.EB(VG.BB(0), WG.BB(460), VG.BB(202), WG.BB(52), false); }
        }
        /// <summary>
        /// TB/UB/VB, EB/FB/NB and OB/KB/LB form a 3x3 block of 208x108 regions: columns at 386, 594
        /// and 802, and rows at 0, 108 and 216.
        /// </summary>
        public static YH EB
        {
            get { return YH.EB(VG.BB(594), WG.BB(0), VG.BB(208), WG.BB(108), false); }
        }
        public static YH FB
        {
            get { return YH.EB(VG.BB(594), WG.BB(108), VG.BB(208), WG.BB(108), false); }
        }
        public static YH GB
        {
            get { return YH.EB(VG.BB(718), WG.BB(422), VG.BB(170), WG.BB(44), false); }
        }
        public static YH HB
        {
            get { return YH.EB(VG.BB(568), WG.BB(422), VG.BB(150), WG.BB(42), false); }
        }
        public static YH IB
        {
            get { return YH.EB(VG.BB(233), WG.BB(229), VG.BB(131), WG.BB(231), true); }
        }
        public static YH JB
        {
            get { return YH.EB(VG.BB(698), WG.BB(466), VG.BB(162), WG.BB(44), false); }
        }
        public static YH KB
        {
            get { return YH.EB(VG.BB(802), WG.BB(108), VG.BB(208), WG.BB(108), false); }
        }
        public static YH LB
        {
            get { return YH.EB(VG.BB(802), WG.BB(216), VG.BB(208), WG.BB(108), false); }
        }
        public static YH MB
        {
            get { return YH.EB(VG.BB(364), WG.BB(326), VG.BB(492), WG.BB(94), false); }
        }
        public static YH NB
        {
            get { return YH.EB(VG.BB(594), WG.BB(216), VG.BB(208), WG.BB(108), false); }
        }
        public static YH OB
        {
            get { return YH.EB(VG.BB(802), WG.BB(0), VG.BB(208), WG.BB(108), false); }
        }
        /// <summary>
        /// PB is 173 wide and 454 tall.
        /// </summary>
        public static YH PB
        {
            get { return YH.EB(VG.BB(0), WG.BB(0), VG.BB(173), WG.BB(454), true); }
        }
        public static YH QB
        {
            get { return YH.EB(VG.BB(446), WG.BB(464), VG.BB(252), WG.BB(48), false); }
        }
        public static YH RB
        {
            get { return YH.EB(VG.BB(364), WG.BB(422), VG.BB(204), WG.BB(36), false); }
        }
        public static YH SB
        {
            get { return YH.EB(VG.BB(202), WG.BB(460), VG.BB(244), WG.BB(52), false); }
        }
        public static YH TB
        {
            get { return YH.EB(VG.BB(386), WG.BB(0), VG.BB(208), WG.BB(108), false); }
        }
        public static YH UB
        {
            get { return YH.EB(VG.BB(386), WG.BB(108), VG.BB(208), WG.BB(108), false); }
        }
        public static YH VB
        {
            get { return YH.EB(VG.BB(386), WG.BB(216), VG.BB(208), WG.BB(108), false); }
        }
    }
}
