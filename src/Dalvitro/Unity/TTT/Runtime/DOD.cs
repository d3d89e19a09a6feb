/*
 * Eighteen fixed SpriteRegions. In each one the first and third literals pass through ScaledX.BB,
 * the second and fourth pass through ScaledY.BB, and the last argument is false. Several literals
 * are sums of a neighbour's literals, as traced below, so changing one may call for matching
 * changes elsewhere.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Every property here calls SpriteRegion.Create again on each read and stores nothing. A loop that runs
    /// every frame should read a region once and keep it.
    /// </summary>
    public static class DOD {
        /// <summary>
        /// CB's first value, 120, equals AB's 0 plus AB's 120, and both share the second value 190.
        /// </summary>
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(190f), ScaledX.BB(120f), ScaledY.BB(66f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(188f), ScaledY.BB(100f), ScaledX.BB(102f), ScaledY.BB(98f), false);
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(120f), ScaledY.BB(190f), ScaledX.BB(66f), ScaledY.BB(66f), false);
        /// <summary>
        /// DB, EB and HB share the first value 348, and their second values run 0, 82 and 164, each
        /// 82 apart. FB, GB and IB repeat this at 430, which is 348 + 82.
        /// </summary>
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(348f), ScaledY.BB(0f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(348f), ScaledY.BB(82f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(430f), ScaledY.BB(0f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static SpriteRegion GB => SpriteRegion.Create(ScaledX.BB(430f), ScaledY.BB(82f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static SpriteRegion HB => SpriteRegion.Create(ScaledX.BB(348f), ScaledY.BB(164f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static SpriteRegion IB => SpriteRegion.Create(ScaledX.BB(430f), ScaledY.BB(164f), ScaledX.BB(82f), ScaledY.BB(82f), false);
        public static SpriteRegion JB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(70f), ScaledY.BB(73f), false);
        public static SpriteRegion KB => SpriteRegion.Create(ScaledX.BB(290f), ScaledY.BB(126f), ScaledX.BB(40f), ScaledY.BB(36f), false);
        /// <summary>
        /// LB's second value, 162, is KB's 126 plus KB's 36.
        /// </summary>
        public static SpriteRegion LB => SpriteRegion.Create(ScaledX.BB(290f), ScaledY.BB(162f), ScaledX.BB(40f), ScaledY.BB(36f), false);
        public static SpriteRegion MB => SpriteRegion.Create(ScaledX.BB(186f), ScaledY.BB(198f), ScaledX.BB(40f), ScaledY.BB(36f), false);
        /// <summary>
        /// NB and RB share the size 94 by 90. NB's first value of 94 is RB's 0 + 94, and BB starts
        /// at 188, which is 94 + 94.
        /// </summary>
        public static SpriteRegion NB => SpriteRegion.Create(ScaledX.BB(94f), ScaledY.BB(100f), ScaledX.BB(94f), ScaledY.BB(90f), false);
        /// <summary>
        /// PB starts at 240, which is 226 + 14 after OB, and QB starts at 246, which is 240 + 6
        /// after PB.
        /// </summary>
        public static SpriteRegion OB => SpriteRegion.Create(ScaledX.BB(226f), ScaledY.BB(198f), ScaledX.BB(14f), ScaledY.BB(28f), false);
        public static SpriteRegion PB => SpriteRegion.Create(ScaledX.BB(240f), ScaledY.BB(198f), ScaledX.BB(6f), ScaledY.BB(28f), false);
        public static SpriteRegion QB => SpriteRegion.Create(ScaledX.BB(246f), ScaledY.BB(198f), ScaledX.BB(14f), ScaledY.BB(28f), false);
        public static SpriteRegion RB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(100f), ScaledX.BB(94f), ScaledY.BB(90f), false);
    }
}
