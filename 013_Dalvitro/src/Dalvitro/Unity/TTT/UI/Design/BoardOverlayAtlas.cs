using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class BoardOverlayAtlas
    {
        /// <summary>
        /// Unlike the base board halves, these differ in width (352 and 359) and leave a 2-pixel
        /// gap, starting at 354.
        /// </summary>
        public static YH Right => YH.EB(VG.BB(354f), WG.BB(0f), VG.BB(359f), WG.BB(353f), false);
        public static YH Left => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(352f), WG.BB(353f), false);
    }
}
