namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Every property here calls YH.EB again on each read and stores nothing. A loop that runs
    /// every frame should read a region once and keep it.
    /// </summary>
    public static class DOD {
        public static YH AB => YH.EB(ScaledX.BB(0f), ScaledY.BB(190f), ScaledX.BB(120f), ScaledY.BB(66f), false);
        public static YH BB => YH.EB(ScaledX.BB(188f), ScaledY.BB(100f), ScaledX.BB(102f), ScaledY.BB(98f), false);
        public static YH CB => YH.EB(ScaledX.BB(120f), ScaledY.BB(190f), ScaledX.BB(66f), ScaledY.BB(66f), false);
        /// <summary>
        /// The values tile. DB, EB and HB share the first value 348 and step the second by 82 (0,
        /// 82, 164). FB, GB and IB repeat that at 430 = 348 + 82. Resizing one entry means shifting
        /// its neighbours too.
        /// </summary>
        public static YH DB => YH.EB(ScaledX.BB(348f), ScaledY.BB(0f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static YH EB => YH.EB(ScaledX.BB(348f), ScaledY.BB(82f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static YH FB => YH.EB(ScaledX.BB(430f), ScaledY.BB(0f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static YH GB => YH.EB(ScaledX.BB(430f), ScaledY.BB(82f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static YH HB => YH.EB(ScaledX.BB(348f), ScaledY.BB(164f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static YH IB => YH.EB(ScaledX.BB(430f), ScaledY.BB(164f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static YH JB => YH.EB(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(70f), ScaledY.BB(73f), false);
        public static YH KB => YH.EB(ScaledX.BB(290f), ScaledY.BB(126f), ScaledX.BB(40f), ScaledY.BB(36f), false);
        public static YH LB => YH.EB(ScaledX.BB(290f), ScaledY.BB(162f), ScaledX.BB(40f), ScaledY.BB(36f), false);
        public static YH MB => YH.EB(ScaledX.BB(186f), ScaledY.BB(198f), ScaledX.BB(40f), ScaledY.BB(36f), false);
        public static YH NB => YH.EB(ScaledX.BB(94f), ScaledY.BB(100f), ScaledX.BB(94f), ScaledY.BB(90f), false);
        public static YH OB => YH.EB(ScaledX.BB(226f), ScaledY.BB(198f), ScaledX.BB(14f), ScaledY.BB(28f), false);
        public static YH PB => YH.EB(ScaledX.BB(240f), ScaledY.BB(198f), ScaledX.BB(6f), ScaledY.BB(28f), false);
        public static YH QB => YH.EB(ScaledX.BB(246f), ScaledY.BB(198f), ScaledX.BB(14f), ScaledY.BB(28f), false);
        public static YH RB => YH.EB(ScaledX.BB(0f), ScaledY.BB(100f), ScaledX.BB(94f), ScaledY.BB(90f), false);
    }
}
