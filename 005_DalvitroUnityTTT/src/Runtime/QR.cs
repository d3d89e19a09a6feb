namespace Dalvitro.Unity.TTT.Runtime
{
    public static class QR
    {
        /// <summary>
        /// These four regions are unflagged and differ in size, so no shared size can be assumed.
        /// </summary>
        public static YH AB => YH.EB(VG.BB(228f), WG.BB(0f), VG.BB(130f), WG.BB(240f), false);
        public static YH BB => YH.EB(VG.BB(182f), WG.BB(338f), VG.BB(170f), WG.BB(170f), false);
        public static YH CB => YH.EB(VG.BB(354f), WG.BB(240f), VG.BB(148f), WG.BB(138f), false);
        public static YH DB => YH.EB(VG.BB(4f), WG.BB(166f), VG.BB(162f), WG.BB(164f), false);
    }
}
