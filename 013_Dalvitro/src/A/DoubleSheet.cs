namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class DoubleSheet
    {
        /// <summary>
        /// The halves meet without a gap: LeftHalf covers x 0 to 355 and RightHalf starts at 355,
        /// both 355 wide.
        /// </summary>
        public static YH LeftHalf
        {
            get => 
                YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(355f), WG.BB(353f), false);
        }

        public static YH RightHalf
        {
            get => 
                YH.EB(VG.BB(355f), WG.BB(0f), VG.BB(355f), WG.BB(353f), false);
        }
    }
}
