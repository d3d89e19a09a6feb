namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Every property here calls YH.EB again on each read and stores nothing. A loop that runs
    /// every frame should read a region once and keep it.
    /// </summary>
    public static class DOD {
        public static YH AB => YH.EB(VG.BB(0f), WG.BB(190f), VG.BB(120f), WG.BB(66f), false);
        public static YH BB => YH.EB(VG.BB(188f), WG.BB(100f), VG.BB(102f), WG.BB(98f), false);
        public static YH CB => YH.EB(VG.BB(120f), WG.BB(190f), VG.BB(66f), WG.BB(66f), false);
        /// <summary>
        /// The values tile. DB, EB and HB share the first value 348 and step the second by 82 (0,
        /// 82, 164). FB, GB and IB repeat that at 430 = 348 + 82. Resizing one entry means shifting
        /// its neighbours too.
        /// </summary>
        public static YH DB => YH.EB(VG.BB(348f), WG.BB(0f), VG.BB(82f), WG.BB(82f), false);
        public static YH EB => YH.EB(VG.BB(348f), WG.BB(82f), VG.BB(82f), WG.BB(82f), false);
        public static YH FB => YH.EB(VG.BB(430f), WG.BB(0f), VG.BB(82f), WG.BB(82f), false);
        public static YH GB => YH.EB(VG.BB(430f), WG.BB(82f), VG.BB(82f), WG.BB(82f), false);
        public static YH HB => YH.EB(VG.BB(348f), WG.BB(164f), VG.BB(82f), WG.BB(82f), false);
        public static YH IB => YH.EB(VG.BB(430f), WG.BB(164f), VG.BB(82f), WG.BB(82f), false);
        public static YH JB => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(70f), WG.BB(73f), false);
        public static YH KB => YH.EB(VG.BB(290f), WG.BB(126f), VG.BB(40f), WG.BB(36f), false);
        public static YH LB => YH.EB(VG.BB(290f), WG.BB(162f), VG.BB(40f), WG.BB(36f), false);
        public static YH MB => YH.EB(VG.BB(186f), WG.BB(198f), VG.BB(40f), WG.BB(36f), false);
        public static YH NB => YH.EB(VG.BB(94f), WG.BB(100f), VG.BB(94f), WG.BB(90f), false);
        public static YH OB => YH.EB(VG.BB(226f), WG.BB(198f), VG.BB(14f), WG.BB(28f), false);
        public static YH PB => YH.EB(VG.BB(240f), WG.BB(198f), VG.BB(6f), WG.BB(28f), false);
        public static YH QB => YH.EB(VG.BB(246f), WG.BB(198f), VG.BB(14f), WG.BB(28f), false);
        public static YH RB => YH.EB(VG.BB(0f), WG.BB(100f), VG.BB(94f), WG.BB(90f), false);
    }
}
