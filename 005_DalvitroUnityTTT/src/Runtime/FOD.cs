namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Each read calls YH.EB anew. No entry here passes true as the last argument, unlike EOD.BB
    /// and EOD.TB.
    /// </summary>
    public static class FOD {
        public static YH AB => YH.EB(VG.BB(0f), WG.BB(2f), VG.BB(30f), WG.BB(70f), false);
        public static YH BB => YH.EB(VG.BB(2f), WG.BB(146f), VG.BB(72f), WG.BB(24f), false);
        public static YH CB => YH.EB(VG.BB(78f), WG.BB(146f), VG.BB(74f), WG.BB(28f), false);
        public static YH DB => YH.EB(VG.BB(182f), WG.BB(0f), VG.BB(72f), WG.BB(140f), false);
        public static YH EB => YH.EB(VG.BB(2f), WG.BB(174f), VG.BB(234f), WG.BB(82f), false);
        public static YH FB => YH.EB(VG.BB(2f), WG.BB(72f), VG.BB(178f), WG.BB(74f), false);
        public static YH GB => YH.EB(VG.BB(34f), WG.BB(0f), VG.BB(148f), WG.BB(72f), false);
    }
}
