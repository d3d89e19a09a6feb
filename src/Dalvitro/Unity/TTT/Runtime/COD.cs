/*
 * Each property read builds a new SpriteRegion, with every coordinate and size passed through
 * ScaledX.BB or ScaledY.BB and the last argument false. DB takes the top-left block, FB and GB
 * fill the column to its right, and the remaining frames sit below.
 */
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Frame rectangles in sheet pixels; several share the row at y = 154 beneath the 422 by 154
    /// frame DB.
    /// </summary>
    public static class COD
    {
        public static SpriteRegion AB
        {
            get
            {
                // x = 374 is CB's 282 + 92, so AB starts where CB ends; it is 24 by 78.
                return SpriteRegion.Create( ScaledX.BB( 374f ), ScaledY.BB( 154f ), ScaledX.BB( 24f ), ScaledY.BB( 78f ), false );
            }
        }

        public static SpriteRegion BB
        {
            get
            {
                // x = 398 is AB's 374 + 24, and y = 172 is where GB ends (86 + 86).
                return SpriteRegion.Create( ScaledX.BB( 398f ), ScaledY.BB( 172f ), ScaledX.BB( 92f ), ScaledY.BB( 84f ), false );
            }
        }

        public static SpriteRegion CB
        {
            get
            {
                // x = 282 is EB's 196 + 86, so CB follows EB in the row.
                return SpriteRegion.Create( ScaledX.BB( 282f ), ScaledY.BB( 154f ), ScaledX.BB( 92f ), ScaledY.BB( 84f ), false );
            }
        }

        public static SpriteRegion DB
        {
            get
            {
                return SpriteRegion.Create( ScaledX.BB( 0f ), ScaledY.BB( 0f ), ScaledX.BB( 422f ), ScaledY.BB( 154f ), false );
            }
        }

        public static SpriteRegion EB
        {
            get
            {
                return SpriteRegion.Create( ScaledX.BB( 196f ), ScaledY.BB( 154f ), ScaledX.BB( 86f ), ScaledY.BB( 86f ), false );
            }
        }

        /// <summary>
        /// FB and GB are stacked 86 by 86 frames in the column at x = 422, right of DB.
        /// </summary>
        public static SpriteRegion FB
        {
            get
            {
                return SpriteRegion.Create( ScaledX.BB( 422f ), ScaledY.BB( 0f ), ScaledX.BB( 86f ), ScaledY.BB( 86f ), false );
            }
        }

        public static SpriteRegion GB
        {
            get
            {
                return SpriteRegion.Create( ScaledX.BB( 422f ), ScaledY.BB( 86f ), ScaledX.BB( 86f ), ScaledY.BB( 86f ), false );
            }
        }
    }
}
