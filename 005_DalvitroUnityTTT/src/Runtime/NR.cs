namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Its single entry starts at the origin and carries no flag.
    /// </summary>
    public static class NR
    {
        public static YH AB => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(189f), WG.BB(166f), false);
    }
}
