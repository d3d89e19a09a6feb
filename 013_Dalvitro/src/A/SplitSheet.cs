namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class SplitSheet
    {
        /// <summary>
        /// RightPart begins at x 354, two units after LeftPart ends at 352, and is 359 wide, so the
        /// two parts differ in width.
        /// </summary>
        public static YH RightPart
        {
            get => 
                YH.EB(VG.BB(354f), WG.BB(0f), VG.BB(359f), WG.BB(353f), false);
        }

        public static YH LeftPart
        {
            get => 
                YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(352f), WG.BB(353f), false);
        }
    }
}
