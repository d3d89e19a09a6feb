/*
 * Supplies five fixed frame rectangles on a sprite sheet: four are 120 by 122 pixels at offsets 0
 * and 120 on each axis, and one is 97 by 98 at x 240, y 0. Each getter builds a new SpriteRegion
 * on every read. It passes each sheet value through ScaledX.BB or ScaledY.BB before calling
 * SpriteRegion.Create, so any change in scaling shows up on the next read.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Frame rectangles on a sprite sheet: x, y, width and height in sheet pixels, scaled through
    /// ScaledX and ScaledY.
    /// </summary>
    public static class AOD
    {
        public static SpriteRegion AB
        {
            get
            {
                return
                SpriteRegion.Create
                (
                ScaledX.BB( 120f ), ScaledY.BB( 122f ),
                ScaledX.BB( 120f ), ScaledY.BB( 122f ),
                false
                );
            }
        }

        public static SpriteRegion BB
        {
            get
            {
                return
                SpriteRegion.Create
                (
                ScaledX.BB( 0f ), ScaledY.BB( 122f ),
                ScaledX.BB( 120f ), ScaledY.BB( 122f ),
                false
                );
            }
        }

        public static SpriteRegion CB
        {
            get
            {
                return
                SpriteRegion.Create
                (
                ScaledX.BB( 120f ), ScaledY.BB( 0f ),
                ScaledX.BB( 120f ), ScaledY.BB( 122f ),
                false
                );
            }
        }

        /// <summary>
        /// This is the only frame off the 120 by 122 grid; it starts at x 240, where a third grid
        /// column would begin.
        /// </summary>
        public static SpriteRegion DB
        {
            get
            {
                return
                SpriteRegion.Create
                (
                ScaledX.BB( 240f ), ScaledY.BB( 0f ),
                ScaledX.BB( 97f ), ScaledY.BB( 98f ),
                false
                );
            }
        }

        public static SpriteRegion EB
        {
            get
            {
                return
                SpriteRegion.Create
                (
                ScaledX.BB( 0f ), ScaledY.BB( 0f ),
                ScaledX.BB( 120f ), ScaledY.BB( 122f ),
                false
                );
            }
        }
    }
}
