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
                YH.EB(ScaledX.BB(184f), ScaledY.BB(0f), ScaledX.BB(72f), ScaledY.BB(74f), false);
        }

        public static YH LargeRegion
        {
            get => 
                YH.EB(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(182f), ScaledY.BB(117f), false);
        }
    }
}
