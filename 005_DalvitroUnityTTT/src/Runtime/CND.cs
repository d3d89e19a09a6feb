using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Sprite frame regions; the first four values of each pair are offset and size, e.g. DB starts
    /// at x 240, size 97 by 98.
    /// </summary>
    public static class CND
    {
        public static YH AB => YH.EB(VG.BB(120f), WG.BB(122f), VG.BB(120f), WG.BB(122f), false);

        public static YH BB => YH.EB(VG.BB(0f), WG.BB(122f), VG.BB(120f), WG.BB(122f), false);

        public static YH CB => YH.EB(VG.BB(120f), WG.BB(0f), VG.BB(120f), WG.BB(122f), false);

        public static YH DB => YH.EB(VG.BB(240f), WG.BB(0f), VG.BB(97f), WG.BB(98f), false);

        public static YH EB => YH.EB(VG.BB(0f), WG.BB(0f), VG.BB(120f), WG.BB(122f), false);
    }
}
