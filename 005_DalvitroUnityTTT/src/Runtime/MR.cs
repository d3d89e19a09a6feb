namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// BB begins at 362, directly below AB, whose height is 362.
    /// </summary>
    public static class MR
    {
        public static YH AB => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(216f), WG.BB(362f), false);
        public static YH BB => YH.EB(VG.BB(0f), WG.BB(362f), VG.BB(27f), WG.BB(24f), false);
    }
}
