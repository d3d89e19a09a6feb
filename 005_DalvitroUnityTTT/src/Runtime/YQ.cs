namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    /// <summary>
    /// Fixed atlas regions, rebuilt on every get. AB passes zero for all four numbers, so it
    /// describes an empty area.
    /// </summary>
    public static class YQ
    {
        public static YH AB
        {
            get { return YH.EB(VG.BB(0), WG.BB(0), VG.BB(0), WG.BB(0), false); }
        }
        /// <summary>
        /// BB, DB and EB share a row: DB and EB are equal 22x22 regions placed 22 apart (126, then
        /// 148).
        /// </summary>
        public static YH BB
        {
            get { return YH.EB(VG.BB(274), WG.BB(0), VG.BB(106), WG.BB(96), false); }
        }
        public static YH CB
        {
            get { return YH.EB(VG.BB(380), WG.BB(0), VG.BB(66), WG.BB(68), false); }
        }
        public static YH DB
        {
            get { return YH.EB(VG.BB(126), WG.BB(100), VG.BB(22), WG.BB(22), false); }
        }
        public static YH EB
        {
            get { return YH.EB(VG.BB(148), WG.BB(100), VG.BB(22), WG.BB(22), false); }
        }
        public static YH FB
        {
            get { return YH.EB(VG.BB(0), WG.BB(0), VG.BB(126), WG.BB(126), false); }
        }
        public static YH GB
        {
            get { return YH.EB(VG.BB(126), WG.BB(0), VG.BB(148), WG.BB(100), false); }
        }
    }
}
