namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    /// <summary>
    /// Holds a single atlas region, offset 176 along the first axis.
    /// </summary>
    public static class ZQ
    {
        public static YH AB
        {
            get { return YH.EB(VG.BB(176), WG.BB(0), VG.BB(87), WG.BB(44), false); }
        }
    }
}
