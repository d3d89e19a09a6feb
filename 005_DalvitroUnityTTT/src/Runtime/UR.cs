namespace Dalvitro.Unity.TTT.Runtime
{
    public static class UR
    {
        /// <summary>
        /// Only three values of the direction type map to a sprite. All other values, including any
        /// added later, fall through to a zero-sized value that skips VG.BB and WG.BB.
        /// </summary>
        public static YH AB(BAD direction)
        {
            switch (direction)
            {
                case BAD.DB:
                    return BB;
                case BAD.CB:
                    return GB;
                case BAD.BB:
                    return EB;
                default:
                    // This value is built directly from zeros rather than converted, so callers
                    // can receive an empty region and must handle it.
                    return new YH(0f, 0f, 0f, 0f, false);
            }
        }

        /// <summary>
        /// BB, GB and EB are stacked 56 apart (0, 56, 112) with the same 62 by 56 size. The switch
        /// above picks them in that order for DB, CB and BB.
        /// </summary>
        public static YH BB => YH.EB(VG.BB(256f), WG.BB(0f), VG.BB(62f), WG.BB(56f), false);
        /// <summary>
        /// CB, HB and FB follow the same pattern, stacked 42 apart in one column at 318.
        /// </summary>
        public static YH CB => YH.EB(VG.BB(318f), WG.BB(0f), VG.BB(48f), WG.BB(42f), false);
        public static YH DB => YH.EB(VG.BB(0f), WG.BB(16f), VG.BB(166f), WG.BB(236f), false);
        public static YH EB => YH.EB(VG.BB(256f), WG.BB(112f), VG.BB(62f), WG.BB(56f), false);
        public static YH FB => YH.EB(VG.BB(318f), WG.BB(84f), VG.BB(48f), WG.BB(42f), false);
        public static YH GB => YH.EB(VG.BB(256f), WG.BB(56f), VG.BB(62f), WG.BB(56f), false);
        public static YH HB => YH.EB(VG.BB(318f), WG.BB(42f), VG.BB(48f), WG.BB(42f), false);
        /// <summary>
        /// IB is the only flagged entry here.
        /// </summary>
        public static YH IB => YH.EB(VG.BB(166f), WG.BB(0f), VG.BB(90f), WG.BB(256f), true);
    }
}
