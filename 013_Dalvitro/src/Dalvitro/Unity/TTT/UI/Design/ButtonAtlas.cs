using Dalvitro.Unity.TTT.Runtime;
namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class ButtonAtlas
    {
        /// <summary>
        /// Large buttons are 160 by 162 cells on a 162-pixel horizontal pitch and 164-pixel
        /// vertical pitch.
        /// </summary>
        public static YH LargeButton1 => YH.EB(ScaledX.BB(162f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        public static YH LargeButton2 => YH.EB(ScaledX.BB(0f), ScaledY.BB(164f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        public static YH LargeButton3 => YH.EB(ScaledX.BB(324f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        public static YH LargeButton4 => YH.EB(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(160f), ScaledY.BB(162f), false);
        /// <summary>
        /// Medium buttons are 136 by 136 on a 138-pixel pitch, starting at 163 just after the first
        /// large column.
        /// </summary>
        public static YH MediumButton1 => YH.EB(ScaledX.BB(163f), ScaledY.BB(164f), ScaledX.BB(136f), ScaledY.BB(136f), false);
        public static YH MediumButton2 => YH.EB(ScaledX.BB(301f), ScaledY.BB(302f), ScaledX.BB(136f), ScaledY.BB(136f), false);
        public static YH MediumButton3 => YH.EB(ScaledX.BB(163f), ScaledY.BB(302f), ScaledX.BB(136f), ScaledY.BB(136f), false);
        /// <summary>
        /// Sits below LargeButton2, which ends at 164 + 162 = 326, leaving a 2-pixel gap.
        /// </summary>
        public static YH SmallButton => YH.EB(ScaledX.BB(0f), ScaledY.BB(328f), ScaledX.BB(50f), ScaledY.BB(59f), false);
        public static YH MediumButton4 => YH.EB(ScaledX.BB(301f), ScaledY.BB(164f), ScaledX.BB(136f), ScaledY.BB(136f), false);
    }
}
