using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class BadgeAtlas
    {
        public static YH Icon => YH.EB(VG.BB(184f), WG.BB(0f), VG.BB(72f), WG.BB(74f), false);
        /// <summary>
        /// Icon sits to the right of this panel: 182 wide plus a 2-pixel gap gives x = 184.
        /// </summary>
        public static YH Panel => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(182f), WG.BB(117f), false);
    }
}
