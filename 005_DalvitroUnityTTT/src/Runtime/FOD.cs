namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Each read calls YH.EB anew. No entry here passes true as the last argument, unlike EOD.BB
    /// and EOD.TB.
    /// </summary>
    public static class FOD {
        public static YH AB => YH.EB(ScaledX.BB(0f), ScaledY.BB(2f), ScaledX.BB(30f), ScaledY.BB(70f), false);
        public static YH BB => YH.EB(ScaledX.BB(2f), ScaledY.BB(146f), ScaledX.BB(72f), ScaledY.BB(24f), false);
        public static YH CB => YH.EB(ScaledX.BB(78f), ScaledY.BB(146f), ScaledX.BB(74f), ScaledY.BB(28f), false);
        public static YH DB => YH.EB(ScaledX.BB(182f), ScaledY.BB(0f), ScaledX.BB(72f), ScaledY.BB(140f), false);
        public static YH EB => YH.EB(ScaledX.BB(2f), ScaledY.BB(174f), ScaledX.BB(234f), ScaledY.BB(82f), false);
        public static YH FB => YH.EB(ScaledX.BB(2f), ScaledY.BB(72f), ScaledX.BB(178f), ScaledY.BB(74f), false);
        public static YH GB => YH.EB(ScaledX.BB(34f), ScaledY.BB(0f), ScaledX.BB(148f), ScaledY.BB(72f), false);
    }
}
