namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// RR, SR and TR expose the same member names with nearly the same numbers, but several entries
    /// differ by a few pixels, for example CB and HB. Copying values from one class to another
    /// changes the result.
    /// </summary>
    public static class RR
    {
        public static YH AB => YH.EB(VG.BB(10f), WG.BB(6f), VG.BB(136f), WG.BB(138f), false);
        public static YH BB => YH.EB(VG.BB(292f), WG.BB(0f), VG.BB(110f), WG.BB(210f), false);
        /// <summary>
        /// CB here is 146 by 146. The SR and TR versions of CB are 150 and 152 high.
        /// </summary>
        public static YH CB => YH.EB(VG.BB(146f), WG.BB(148f), VG.BB(146f), WG.BB(146f), false);
        public static YH DB => YH.EB(VG.BB(4f), WG.BB(392f), VG.BB(128f), WG.BB(114f), false);
        public static YH EB => YH.EB(VG.BB(152f), WG.BB(6f), VG.BB(136f), WG.BB(138f), false);
        public static YH FB => YH.EB(VG.BB(142f), WG.BB(392f), VG.BB(134f), WG.BB(114f), false);
        public static YH GB => YH.EB(VG.BB(302f), WG.BB(402f), VG.BB(206f), WG.BB(110f), false);
        public static YH HB => YH.EB(VG.BB(0f), WG.BB(148f), VG.BB(144f), WG.BB(146f), false);
        public static YH IB => YH.EB(VG.BB(402f), WG.BB(0f), VG.BB(110f), WG.BB(210f), false);
    }
}
