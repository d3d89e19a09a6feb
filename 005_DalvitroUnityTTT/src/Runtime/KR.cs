namespace Dalvitro.Unity.TTT.Runtime
{
    public static class KR
    {
        /// <summary>
        /// Each entry is a separate region, read on every access.
        /// </summary>
        public static YH AB => YH.EB(ScaledX.BB(161f), ScaledY.BB(117f), ScaledX.BB(93f), ScaledY.BB(137f), false);
        public static YH BB => YH.EB(ScaledX.BB(96f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(113f), false);
        public static YH CB => YH.EB(ScaledX.BB(0f), ScaledY.BB(137f), ScaledX.BB(150f), ScaledY.BB(119f), false);
    }
}
