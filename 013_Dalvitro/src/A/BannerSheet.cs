namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class BannerSheet
    {
        /// <summary>
        /// All banners start at x 22 and are 860 wide, stacked one below another: banners 1 to 3
        /// are 129 tall starting at y 28, 157 and 286, and Banner4 follows at y 415 with a height
        /// of 97.
        /// </summary>
        public static YH Banner4
        {
            get => 
                YH.EB(VG.BB(22f), WG.BB(415f), VG.BB(860f), WG.BB(97f), false);
        }

        public static YH Banner1
        {
            get => 
                YH.EB(VG.BB(22f), WG.BB(28f), VG.BB(860f), WG.BB(129f), false);
        }

        public static YH Banner2
        {
            get => 
                YH.EB(VG.BB(22f), WG.BB(157f), VG.BB(860f), WG.BB(129f), false);
        }

        public static YH Banner3
        {
            get => 
                YH.EB(VG.BB(22f), WG.BB(286f), VG.BB(860f), WG.BB(129f), false);
        }
    }
}
