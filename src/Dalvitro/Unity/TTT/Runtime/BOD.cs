/*
 * Each property read builds a new SpriteRegion, passing x, y, width and height through ScaledX.BB
 * or ScaledY.BB, with the last argument false.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Frame rectangles in sheet pixels, scaled through ScaledX and ScaledY.
    /// </summary>
    public static class BOD
    {
        public static SpriteRegion AB
        {
            get
            {
                // Starts at x = 299, two pixels past the right edge of BB (0 + 297), and is 140 by
                // 70.
                return SpriteRegion.Create( ScaledX.BB( 299f ), ScaledY.BB( 0f ), ScaledX.BB( 140f ), ScaledY.BB( 70f ), false );
            }
        }

        public static SpriteRegion BB
        {
            get
            {
                return SpriteRegion.Create( ScaledX.BB( 0f ), ScaledY.BB( 0f ), ScaledX.BB( 297f ), ScaledY.BB( 92f ), false );
            }
        }

        public static SpriteRegion CB
        {
            get
            {
                // An 8 by 8 frame at (504, 120).
                return SpriteRegion.Create( ScaledX.BB( 504f ), ScaledY.BB( 120f ), ScaledX.BB( 8f ), ScaledY.BB( 8f ), false );
            }
        }
    }
}
