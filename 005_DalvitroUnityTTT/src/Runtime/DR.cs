namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    /// <summary>
    /// Single 96x104 region at the origin of its atlas.
    /// </summary>
    public static class DR
    {
        public static YH AB
        {
            get { return YH.EB(VG.BB(0), WG.BB(0), VG.BB(96), WG.BB(104), false); }
        }
    }
}
