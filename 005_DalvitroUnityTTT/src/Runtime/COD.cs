using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Frame rectangles in sheet pixels; several share the row at y = 154 beneath the 422 by 154
    /// frame DB.
    /// </summary>
    public static class COD
    {
        public static YH AB
        {
            get
            {
                return YH.EB( VG.BB( 374f ), WG.BB( 154f ), VG.BB( 24f ), WG.BB( 78f ), false );
            }
        }

        public static YH BB
        {
            get
            {
                return YH.EB( VG.BB( 398f ), WG.BB( 172f ), VG.BB( 92f ), WG.BB( 84f ), false );
            }
        }

        public static YH CB
        {
            get
            {
                return YH.EB( VG.BB( 282f ), WG.BB( 154f ), VG.BB( 92f ), WG.BB( 84f ), false );
            }
        }

        public static YH DB
        {
            get
            {
                return YH.EB( VG.BB( 0f ), WG.BB( 0f ), VG.BB( 422f ), WG.BB( 154f ), false );
            }
        }

        public static YH EB
        {
            get
            {
                return YH.EB( VG.BB( 196f ), WG.BB( 154f ), VG.BB( 86f ), WG.BB( 86f ), false );
            }
        }

        /// <summary>
        /// FB and GB are stacked 86 by 86 frames in the column at x = 422, right of DB.
        /// </summary>
        public static YH FB
        {
            get
            {
                return YH.EB( VG.BB( 422f ), WG.BB( 0f ), VG.BB( 86f ), WG.BB( 86f ), false );
            }
        }

        public static YH GB
        {
            get
            {
                return YH.EB( VG.BB( 422f ), WG.BB( 86f ), VG.BB( 86f ), WG.BB( 86f ), false );
            }
        }
    }
}
