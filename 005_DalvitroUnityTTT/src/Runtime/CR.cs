namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    /// <summary>
    /// The only region here that starts at 1,1 rather than 0,0. Keep that offset if the atlas is
    /// repacked.
    /// </summary>
    public static class CR
    {
        public static YH AB
        {
            get { return YH.EB(VG.BB(1), WG.BB(1), VG.BB(127), WG.BB(77), false); }
        }
    }
}
