namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// As in DOD, each read calls YH.EB afresh instead of returning a stored region.
    /// </summary>
    public static class EOD {
        public static YH AB => YH.EB(ScaledX.BB(66f), ScaledY.BB(0f), ScaledX.BB(90f), ScaledY.BB(82f), false);
        /// <summary>
        /// BB and TB are the only entries in this table that pass true as the last argument. Keep
        /// that flag if either entry is moved.
        /// </summary>
        public static YH BB => YH.EB(ScaledX.BB(346f), ScaledY.BB(0f), ScaledX.BB(74f), ScaledY.BB(112f), true);
        public static YH CB => YH.EB(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(60f), ScaledY.BB(104f), false);
        public static YH DB => YH.EB(ScaledX.BB(52f), ScaledY.BB(0f), ScaledX.BB(4f), ScaledY.BB(104f), false);
        public static YH EB => YH.EB(ScaledX.BB(210f), ScaledY.BB(0f), ScaledX.BB(38f), ScaledY.BB(60f), false);
        public static YH FB => YH.EB(ScaledX.BB(242f), ScaledY.BB(0f), ScaledX.BB(6f), ScaledY.BB(60f), false);
        public static YH GB => YH.EB(ScaledX.BB(292f), ScaledY.BB(42f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static YH HB => YH.EB(ScaledX.BB(314f), ScaledY.BB(32f), ScaledX.BB(32f), ScaledY.BB(4f), false);
        /// <summary>
        /// The 4-wide strips share edges with the 32-square entries. IB starts at 310, and 310 + 4
        /// = 314, where KB and HB start. HB's second value, 32, equals KB's fourth argument.
        /// </summary>
        public static YH IB => YH.EB(ScaledX.BB(310f), ScaledY.BB(0f), ScaledX.BB(4f), ScaledY.BB(32f), false);
        public static YH JB => YH.EB(ScaledX.BB(246f), ScaledY.BB(60f), ScaledX.BB(4f), ScaledY.BB(32f), false);
        public static YH KB => YH.EB(ScaledX.BB(314f), ScaledY.BB(0f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static YH LB => YH.EB(ScaledX.BB(278f), ScaledY.BB(0f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static YH MB => YH.EB(ScaledX.BB(210f), ScaledY.BB(60f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static YH NB => YH.EB(ScaledX.BB(242f), ScaledY.BB(84f), ScaledX.BB(4f), ScaledY.BB(32f), false);
        public static YH OB => YH.EB(ScaledX.BB(314f), ScaledY.BB(84f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static YH PB => YH.EB(ScaledX.BB(260f), ScaledY.BB(42f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static YH QB => YH.EB(ScaledX.BB(210f), ScaledY.BB(84f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static YH RB => YH.EB(ScaledX.BB(278f), ScaledY.BB(32f), ScaledX.BB(32f), ScaledY.BB(4f), false);
        public static YH SB => YH.EB(ScaledX.BB(210f), ScaledY.BB(94f), ScaledX.BB(32f), ScaledY.BB(4f), false);
        public static YH TB => YH.EB(ScaledX.BB(420f), ScaledY.BB(0f), ScaledX.BB(72f), ScaledY.BB(102f), true);
        public static YH UB => YH.EB(ScaledX.BB(0f), ScaledY.BB(164f), ScaledX.BB(358f), ScaledY.BB(92f), false);
        public static YH VB => YH.EB(ScaledX.BB(66f), ScaledY.BB(82f), ScaledX.BB(12f), ScaledY.BB(32f), false);
        public static YH WB => YH.EB(ScaledX.BB(90f), ScaledY.BB(82f), ScaledX.BB(22f), ScaledY.BB(32f), false);
        public static YH XB => YH.EB(ScaledX.BB(78f), ScaledY.BB(82f), ScaledX.BB(12f), ScaledY.BB(32f), false);
        public static YH YB => YH.EB(ScaledX.BB(156f), ScaledY.BB(0f), ScaledX.BB(54f), ScaledY.BB(80f), false);
    }
}
