namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// As in DOD, each read calls YH.EB afresh instead of returning a stored region.
    /// </summary>
    public static class EOD {
        public static YH AB => YH.EB(VG.BB(66f), WG.BB(0f), VG.BB(90f), WG.BB(82f), false);
        /// <summary>
        /// BB and TB are the only entries in this table that pass true as the last argument. Keep
        /// that flag if either entry is moved.
        /// </summary>
        public static YH BB => YH.EB(VG.BB(346f), WG.BB(0f), VG.BB(74f), WG.BB(112f), true);
        public static YH CB => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(60f), WG.BB(104f), false);
        public static YH DB => YH.EB(VG.BB(52f), WG.BB(0f), VG.BB(4f), WG.BB(104f), false);
        public static YH EB => YH.EB(VG.BB(210f), WG.BB(0f), VG.BB(38f), WG.BB(60f), false);
        public static YH FB => YH.EB(VG.BB(242f), WG.BB(0f), VG.BB(6f), WG.BB(60f), false);
        public static YH GB => YH.EB(VG.BB(292f), WG.BB(42f), VG.BB(32f), WG.BB(32f), false);
        public static YH HB => YH.EB(VG.BB(314f), WG.BB(32f), VG.BB(32f), WG.BB(4f), false);
        /// <summary>
        /// The 4-wide strips share edges with the 32-square entries. IB starts at 310, and 310 + 4
        /// = 314, where KB and HB start. HB's second value, 32, equals KB's fourth argument.
        /// </summary>
        public static YH IB => YH.EB(VG.BB(310f), WG.BB(0f), VG.BB(4f), WG.BB(32f), false);
        public static YH JB => YH.EB(VG.BB(246f), WG.BB(60f), VG.BB(4f), WG.BB(32f), false);
        public static YH KB => YH.EB(VG.BB(314f), WG.BB(0f), VG.BB(32f), WG.BB(32f), false);
        public static YH LB => YH.EB(VG.BB(278f), WG.BB(0f), VG.BB(32f), WG.BB(32f), false);
        public static YH MB => YH.EB(VG.BB(210f), WG.BB(60f), VG.BB(32f), WG.BB(32f), false);
        public static YH NB => YH.EB(VG.BB(242f), WG.BB(84f), VG.BB(4f), WG.BB(32f), false);
        public static YH OB => YH.EB(VG.BB(314f), WG.BB(84f), VG.BB(32f), WG.BB(32f), false);
        public static YH PB => YH.EB(VG.BB(260f), WG.BB(42f), VG.BB(32f), WG.BB(32f), false);
        public static YH QB => YH.EB(VG.BB(210f), WG.BB(84f), VG.BB(32f), WG.BB(32f), false);
        public static YH RB => YH.EB(VG.BB(278f), WG.BB(32f), VG.BB(32f), WG.BB(4f), false);
        public static YH SB => YH.EB(VG.BB(210f), WG.BB(94f), VG.BB(32f), WG.BB(4f), false);
        public static YH TB => YH.EB(VG.BB(420f), WG.BB(0f), VG.BB(72f), WG.BB(102f), true);
        public static YH UB => YH.EB(VG.BB(0f), WG.BB(164f), VG.BB(358f), WG.BB(92f), false);
        public static YH VB => YH.EB(VG.BB(66f), WG.BB(82f), VG.BB(12f), WG.BB(32f), false);
        public static YH WB => YH.EB(VG.BB(90f), WG.BB(82f), VG.BB(22f), WG.BB(32f), false);
        public static YH XB => YH.EB(VG.BB(78f), WG.BB(82f), VG.BB(12f), WG.BB(32f), false);
        public static YH YB => YH.EB(VG.BB(156f), WG.BB(0f), VG.BB(54f), WG.BB(80f), false);
    }
}
