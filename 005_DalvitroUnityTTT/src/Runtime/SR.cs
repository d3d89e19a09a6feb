namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// These are close to the RR values, yet CB, DB, FB and HB differ slightly in offset or size,
    /// so treat each class as its own layout.
    /// </summary>
    public static class SR
    {
        public static YH AB => YH.EB(VG.BB(10f), WG.BB(6f), VG.BB(136f), WG.BB(138f), false);
        public static YH BB => YH.EB(VG.BB(292f), WG.BB(0f), VG.BB(110f), WG.BB(210f), false);
        public static YH CB => YH.EB(VG.BB(146f), WG.BB(144f), VG.BB(146f), WG.BB(150f), false);
        /// <summary>
        /// DB starts at 3 and is 129 wide, while RR's DB starts at 4 and is 128 wide. Both end at
        /// 132.
        /// </summary>
        public static YH DB => YH.EB(VG.BB(3f), WG.BB(392f), VG.BB(129f), WG.BB(114f), false);
        public static YH EB => YH.EB(VG.BB(152f), WG.BB(6f), VG.BB(136f), WG.BB(138f), false);
        public static YH FB => YH.EB(VG.BB(143f), WG.BB(392f), VG.BB(128f), WG.BB(114f), false);
        public static YH GB => YH.EB(VG.BB(302f), WG.BB(402f), VG.BB(206f), WG.BB(110f), false);
        public static YH HB => YH.EB(VG.BB(0f), WG.BB(146f), VG.BB(144f), WG.BB(148f), false);
        public static YH IB => YH.EB(VG.BB(402f), WG.BB(0f), VG.BB(110f), WG.BB(210f), false);
    }
}
