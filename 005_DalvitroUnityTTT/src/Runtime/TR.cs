namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// TR moves BB to 294 and gives GB a larger 212 by 112 region at 300, 400. Its other entries
    /// follow the RR layout with small size changes.
    /// </summary>
    public static class TR
    {
        public static YH AB => YH.EB(VG.BB(10f), WG.BB(6f), VG.BB(136f), WG.BB(138f), false);
        public static YH BB => YH.EB(VG.BB(294f), WG.BB(0f), VG.BB(110f), WG.BB(210f), false);
        public static YH CB => YH.EB(VG.BB(144f), WG.BB(144f), VG.BB(148f), WG.BB(152f), false);
        public static YH DB => YH.EB(VG.BB(4f), WG.BB(392f), VG.BB(128f), WG.BB(114f), false);
        public static YH EB => YH.EB(VG.BB(152f), WG.BB(6f), VG.BB(136f), WG.BB(138f), false);
        public static YH FB => YH.EB(VG.BB(142f), WG.BB(392f), VG.BB(128f), WG.BB(114f), false);
        public static YH GB => YH.EB(VG.BB(300f), WG.BB(400f), VG.BB(212f), WG.BB(112f), false);
        public static YH HB => YH.EB(VG.BB(0f), WG.BB(148f), VG.BB(146f), WG.BB(148f), false);
        public static YH IB => YH.EB(VG.BB(402f), WG.BB(0f), VG.BB(110f), WG.BB(210f), false);
    }
}
