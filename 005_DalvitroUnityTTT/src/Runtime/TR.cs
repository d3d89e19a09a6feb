namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// TR moves BB to 294 and gives GB a larger 212 by 112 region at 300, 400. Its other entries
    /// follow the RR layout with small size changes.
    /// </summary>
    public static class TR
    {
        public static YH AB => YH.EB(ScaledX.BB(10f), ScaledY.BB(6f), ScaledX.BB(136f), ScaledY.BB(138f), false);
        public static YH BB => YH.EB(ScaledX.BB(294f), ScaledY.BB(0f), ScaledX.BB(110f), ScaledY.BB(210f), false);
        public static YH CB => YH.EB(ScaledX.BB(144f), ScaledY.BB(144f), ScaledX.BB(148f), ScaledY.BB(152f), false);
        public static YH DB => YH.EB(ScaledX.BB(4f), ScaledY.BB(392f), ScaledX.BB(128f), ScaledY.BB(114f), false);
        public static YH EB => YH.EB(ScaledX.BB(152f), ScaledY.BB(6f), ScaledX.BB(136f), ScaledY.BB(138f), false);
        public static YH FB => YH.EB(ScaledX.BB(142f), ScaledY.BB(392f), ScaledX.BB(128f), ScaledY.BB(114f), false);
        public static YH GB => YH.EB(ScaledX.BB(300f), ScaledY.BB(400f), ScaledX.BB(212f), ScaledY.BB(112f), false);
        public static YH HB => YH.EB(ScaledX.BB(0f), ScaledY.BB(148f), ScaledX.BB(146f), ScaledY.BB(148f), false);
        public static YH IB => YH.EB(ScaledX.BB(402f), ScaledY.BB(0f), ScaledX.BB(110f), ScaledY.BB(210f), false);
    }
}
