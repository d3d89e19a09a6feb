namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// AB begins at 362, which is 2 below where BB's 360-high block ends.
    /// </summary>
    public static class LR
    {
        public static YH AB => YH.EB(VG.BB(0f), WG.BB(362f), VG.BB(83f), WG.BB(114f), false);
        public static YH BB => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(216f), WG.BB(360f), false);
    }
}
