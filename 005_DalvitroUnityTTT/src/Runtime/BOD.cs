using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Frame rectangles in sheet pixels, scaled through VG and WG.
    /// </summary>
    public static class BOD
    {
        public static YH AB
        {
            get
            {
                return YH.EB( VG.BB( 299f ), WG.BB( 0f ), VG.BB( 140f ), WG.BB( 70f ), false );
            }
        }

        public static YH BB
        {
            get
            {
                return YH.EB( VG.BB( 0f ), WG.BB( 0f ), VG.BB( 297f ), WG.BB( 92f ), false );
            }
        }

        public static YH CB
        {
            get
            {
                // An 8 by 8 frame at (504, 120).
                return YH.EB( VG.BB( 504f ), WG.BB( 120f ), VG.BB( 8f ), WG.BB( 8f ), false );
            }
        }
    }
}
