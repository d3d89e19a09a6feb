namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    /// <summary>
    /// Same two rectangles as DisconnectConfirmAtlas and WAF: 119 by 119 at x 307, and 305 by 457
    /// at the origin.
    /// </summary>
    public static class OpponentQuitAtlas
    {
        public static YH Icon
        {
            get
            {
                return YH.EB(VG.BB(307f), WG.BB(0f), VG.BB(119f), WG.BB(119f), false);
            }
        }
        public static YH Picture
        {
            get
            {
                return YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(305f), WG.BB(457f), false);
            }
        }
    }
}
