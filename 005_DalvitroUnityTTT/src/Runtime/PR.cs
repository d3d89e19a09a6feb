namespace Dalvitro.Unity.TTT.Runtime
{
    public static class PR
    {
        /// <summary>
        /// AB is the only flagged entry here. The other four are stacked vertically with no gaps: 0
        /// + 114 = 114, then 114 + 122 = 236, then 236 + 112 = 348.
        /// </summary>
        public static YH AB => YH.EB(VG.BB(360f), WG.BB(0f), VG.BB(108f), WG.BB(228f), true);
        public static YH BB => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(360f), WG.BB(114f), false);
        public static YH CB => YH.EB(VG.BB(0f), WG.BB(348f), VG.BB(332f), WG.BB(128f), false);
        public static YH DB => YH.EB(VG.BB(0f), WG.BB(114f), VG.BB(350f), WG.BB(122f), false);
        public static YH EB => YH.EB(VG.BB(0f), WG.BB(236f), VG.BB(336f), WG.BB(112f), false);
    }
}
