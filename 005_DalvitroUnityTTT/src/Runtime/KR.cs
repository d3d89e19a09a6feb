namespace Dalvitro.Unity.TTT.Runtime
{
    public static class KR
    {
        /// <summary>
        /// Each entry is a separate region, read on every access.
        /// </summary>
        public static YH AB => YH.EB(VG.BB(161f), WG.BB(117f), VG.BB(93f), WG.BB(137f), false);
        public static YH BB => YH.EB(VG.BB(96f), WG.BB(0f), VG.BB(160f), WG.BB(113f), false);
        public static YH CB => YH.EB(VG.BB(0f), WG.BB(137f), VG.BB(150f), WG.BB(119f), false);
    }
}
