namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class PanelSheet
    {
        /// <summary>
        /// The square region starts at x 307, two units right of TallRegion, which ends at 305.
        /// </summary>
        public static YH SquareRegion
        {
            get => 
                YH.EB(VG.BB(307f), WG.BB(0f), VG.BB(119f), WG.BB(119f), false);
        }

        public static YH TallRegion
        {
            get => 
                YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(305f), WG.BB(457f), false);
        }
    }
}
