using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Frame rectangles on a sprite sheet: x, y, width and height in sheet pixels, scaled through
    /// VG and WG.
    /// </summary>
    public static class AOD
    {
        /// <summary>
        /// Second cell in the 120 by 122 grid, one cell right and one down from EB.
        /// </summary>
        public static YH AB
        {
            get
            {
                return
                YH.EB
                (
                VG.BB( 120f ), WG.BB( 122f ),
                VG.BB( 120f ), WG.BB( 122f ),
                false
                );
            }
        }

        public static YH BB
        {
            get
            {
                return
                YH.EB
                (
                VG.BB( 0f ), WG.BB( 122f ),
                VG.BB( 120f ), WG.BB( 122f ),
                false
                );
            }
        }

        public static YH CB
        {
            get
            {
                return
                YH.EB
                (
                VG.BB( 120f ), WG.BB( 0f ),
                VG.BB( 120f ), WG.BB( 122f ),
                false
                );
            }
        }

        /// <summary>
        /// A 97 by 98 frame placed right of the first two columns at x = 240.
        /// </summary>
        public static YH DB
        {
            get
            {
                return
                YH.EB
                (
                VG.BB( 240f ), WG.BB( 0f ),
                VG.BB( 97f ), WG.BB( 98f ),
                false
                );
            }
        }

        public static YH EB
        {
            get
            {
                return
                YH.EB
                (
                VG.BB( 0f ), WG.BB( 0f ),
                VG.BB( 120f ), WG.BB( 122f ),
                false
                );
            }
        }
    }
}
