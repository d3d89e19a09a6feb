namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Of these entries, only AB passes true as the last argument.
    /// </summary>
    public static class JR
    {
        public static YH AB => YH.EB(VG.BB(184f), WG.BB(0f), VG.BB(68f), WG.BB(120f), true);
        public static YH BB => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(90f), WG.BB(82f), false);
        /// <summary>
        /// CB, DB and EB share one 40 by 36 size and differ only in position, so resizing one
        /// without the others makes them stop matching.
        /// </summary>
        public static YH CB => YH.EB(VG.BB(40f), WG.BB(82f), VG.BB(40f), WG.BB(36f), false);
        public static YH DB => YH.EB(VG.BB(144f), WG.BB(90f), VG.BB(40f), WG.BB(36f), false);
        public static YH EB => YH.EB(VG.BB(0f), WG.BB(82f), VG.BB(40f), WG.BB(36f), false);
        public static YH FB => YH.EB(VG.BB(90f), WG.BB(0f), VG.BB(94f), WG.BB(90f), false);
    }
}
