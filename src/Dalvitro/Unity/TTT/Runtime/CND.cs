/*
 * Supplies five sprite regions from one sheet layout. Each property read builds a new region,
 * passing its pixel values through ScaledX.BB and ScaledY.BB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class CND
    {
        /// <summary>
        /// The cells are 120 by 122: EB sits at (0,0), CB at (120,0), BB at (0,122) and this one at
        /// (120,122). DB is a 97 by 98 cell at (240,0).
        /// </summary>
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(120f), ScaledY.BB(122f), ScaledX.BB(120f), ScaledY.BB(122f), false);

        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(122f), ScaledX.BB(120f), ScaledY.BB(122f), false);

        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(120f), ScaledY.BB(0f), ScaledX.BB(120f), ScaledY.BB(122f), false);

        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(240f), ScaledY.BB(0f), ScaledX.BB(97f), ScaledY.BB(98f), false);

        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(120f), ScaledY.BB(122f), false);
    }
}
