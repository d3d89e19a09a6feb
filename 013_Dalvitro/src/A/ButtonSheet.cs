namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class ButtonSheet
    {
        /// <summary>
        /// SmallRegion starts at x 184, two units after LargeRegion's 182-unit width ends.
        /// </summary>
        public static YH SmallRegion
        {
            get => 
                YH.EB(VG.BB(184f), WG.BB(0f), VG.BB(72f), WG.BB(74f), false);
        }

        public static YH LargeRegion
        {
            get => 
                YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(182f), WG.BB(117f), false);
        }
    }
}
