using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class LargePanelAtlas
    {
        /// <summary>
        /// Placed to the right of Panel: 305 wide plus a 2-pixel gap gives x = 307.
        /// </summary>
        public static YH Square => YH.EB(VG.BB(307f), WG.BB(0f), VG.BB(119f), WG.BB(119f), false);
        public static YH Panel => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(305f), WG.BB(457f), false);
    }
}
