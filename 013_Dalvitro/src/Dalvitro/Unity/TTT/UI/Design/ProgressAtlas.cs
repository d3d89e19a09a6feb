using Dalvitro.Unity.TTT.Runtime;
namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class ProgressAtlas
    {
        public static YH IconA => YH.EB(VG.BB(133f), WG.BB(70f), VG.BB(66f), WG.BB(64f), false);
        public static YH IconB => YH.EB(VG.BB(133f), WG.BB(0f), VG.BB(64f), WG.BB(68f), false);
        public static YH Background => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(131f), WG.BB(85f), false);
        /// <summary>
        /// Three-piece bar laid out with no gaps: left cap 97 to 111, middle 111 to 117, right cap
        /// 117 to 131.
        /// </summary>
        public static YH BarLeft => YH.EB(VG.BB(97f), WG.BB(87f), VG.BB(14f), WG.BB(28f), false);
        /// <summary>
        /// Only 6 pixels wide, so this is the piece stretched or repeated to fill the bar's length;
        /// the caps keep their 14-pixel width.
        /// </summary>
        public static YH BarMiddle => YH.EB(VG.BB(111f), WG.BB(87f), VG.BB(6f), WG.BB(28f), false);
        public static YH BarRight => YH.EB(VG.BB(117f), WG.BB(87f), VG.BB(14f), WG.BB(28f), false);
    }
}
