using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Frame rectangles on a sprite sheet: x, y, width and height in sheet pixels, scaled through
    /// ScaledX and ScaledY.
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
                ScaledX.BB( 120f ), ScaledY.BB( 122f ),
                ScaledX.BB( 120f ), ScaledY.BB( 122f ),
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
                ScaledX.BB( 0f ), ScaledY.BB( 122f ),
                ScaledX.BB( 120f ), ScaledY.BB( 122f ),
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
                ScaledX.BB( 120f ), ScaledY.BB( 0f ),
                ScaledX.BB( 120f ), ScaledY.BB( 122f ),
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
                ScaledX.BB( 240f ), ScaledY.BB( 0f ),
                ScaledX.BB( 97f ), ScaledY.BB( 98f ),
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
                ScaledX.BB( 0f ), ScaledY.BB( 0f ),
                ScaledX.BB( 120f ), ScaledY.BB( 122f ),
                false
                );
            }
        }
    }
}
