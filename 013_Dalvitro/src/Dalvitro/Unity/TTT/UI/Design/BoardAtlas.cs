using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class BoardAtlas
    {
        /// <summary>
        /// The two halves sit edge to edge with no gap: Right starts at 355, exactly Left's width.
        /// </summary>
        public static YH Left => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(355f), WG.BB(353f), false);
        public static YH Right => YH.EB(VG.BB(355f), WG.BB(0f), VG.BB(355f), WG.BB(353f), false);
    }
}
