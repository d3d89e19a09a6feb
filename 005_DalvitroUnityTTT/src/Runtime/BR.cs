namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    /// <summary>
    /// DB, CB and AB are equal 103x103 regions stepping 105 apart on row 459, which leaves a
    /// 2-pixel gap. BB is the large region above them.
    /// </summary>
    public static class BR
    {
        public static YH AB
        {
            get { return YH.EB(VG.BB(210), WG.BB(459), VG.BB(103), WG.BB(103), false); }
        }
        public static YH BB
        {
            get { return YH.EB(VG.BB(0), WG.BB(0), VG.BB(412), WG.BB(456), false); }
        }
        public static YH CB
        {
            get { return YH.EB(VG.BB(105), WG.BB(459), VG.BB(103), WG.BB(103), false); }
        }
        public static YH DB
        {
            get { return YH.EB(VG.BB(0), WG.BB(459), VG.BB(103), WG.BB(103), false); }
        }
    }
}
