/*
 * A table of sprite regions, each built by passing four numbers and a flag to SpriteRegion.Create,
 * with the first and third scaled by ScaledX.BB and the second and fourth by ScaledY.BB. Entries
 * are packed side by side, and many start exactly where a neighbour's range ends, so moving one
 * usually means moving the ones beside it.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// As in DOD, each read calls SpriteRegion.Create afresh instead of returning a stored region.
    /// </summary>
    public static class EOD {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(66f), ScaledY.BB(0f), ScaledX.BB(90f), ScaledY.BB(82f), false);
        /// <summary>
        /// BB and TB are the only entries in this table that pass true as the last argument. Keep
        /// that flag if either entry is moved.
        /// </summary>
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(346f), ScaledY.BB(0f), ScaledX.BB(74f), ScaledY.BB(112f), true);
        /// <summary>
        /// DB lies inside CB's first range, since 52 + 4 = 56 is below CB's 0 + 60, and both use
        /// 104 as the fourth value.
        /// </summary>
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(60f), ScaledY.BB(104f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(52f), ScaledY.BB(0f), ScaledX.BB(4f), ScaledY.BB(104f), false);
        /// <summary>
        /// FB ends where EB ends, since 242 + 6 = 248 and 210 + 38 = 248, and both use the same
        /// fourth value, 60.
        /// </summary>
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(210f), ScaledY.BB(0f), ScaledX.BB(38f), ScaledY.BB(60f), false);
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(242f), ScaledY.BB(0f), ScaledX.BB(6f), ScaledY.BB(60f), false);
        /// <summary>
        /// PB sits directly before GB in the first value, since 260 + 32 = 292 is GB's start, and
        /// both use the second value 42.
        /// </summary>
        public static SpriteRegion GB => SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(42f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static SpriteRegion HB => SpriteRegion.Create(ScaledX.BB(314f), ScaledY.BB(32f), ScaledX.BB(32f), ScaledY.BB(4f), false);
        /// <summary>
        /// The 4-wide strips share edges with the 32-square entries. IB starts at 310, and 310 + 4
        /// = 314, where KB and HB start. HB's second value, 32, equals KB's fourth argument.
        /// </summary>
        public static SpriteRegion IB => SpriteRegion.Create(ScaledX.BB(310f), ScaledY.BB(0f), ScaledX.BB(4f), ScaledY.BB(32f), false);
        public static SpriteRegion JB => SpriteRegion.Create(ScaledX.BB(246f), ScaledY.BB(60f), ScaledX.BB(4f), ScaledY.BB(32f), false);
        public static SpriteRegion KB => SpriteRegion.Create(ScaledX.BB(314f), ScaledY.BB(0f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static SpriteRegion LB => SpriteRegion.Create(ScaledX.BB(278f), ScaledY.BB(0f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static SpriteRegion MB => SpriteRegion.Create(ScaledX.BB(210f), ScaledY.BB(60f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static SpriteRegion NB => SpriteRegion.Create(ScaledX.BB(242f), ScaledY.BB(84f), ScaledX.BB(4f), ScaledY.BB(32f), false);
        public static SpriteRegion OB => SpriteRegion.Create(ScaledX.BB(314f), ScaledY.BB(84f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static SpriteRegion PB => SpriteRegion.Create(ScaledX.BB(260f), ScaledY.BB(42f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        public static SpriteRegion QB => SpriteRegion.Create(ScaledX.BB(210f), ScaledY.BB(84f), ScaledX.BB(32f), ScaledY.BB(32f), false);
        /// <summary>
        /// RB pairs with LB the same way HB pairs with KB: LB runs from 0 to 32 in the second
        /// value, and RB begins at 32.
        /// </summary>
        public static SpriteRegion RB => SpriteRegion.Create(ScaledX.BB(278f), ScaledY.BB(32f), ScaledX.BB(32f), ScaledY.BB(4f), false);
        public static SpriteRegion SB => SpriteRegion.Create(ScaledX.BB(210f), ScaledY.BB(94f), ScaledX.BB(32f), ScaledY.BB(4f), false);
        /// <summary>
        /// TB starts at 420 = 346 + 74, the end of BB's first range.
        /// </summary>
        public static SpriteRegion TB => SpriteRegion.Create(ScaledX.BB(420f), ScaledY.BB(0f), ScaledX.BB(72f), ScaledY.BB(102f), true);
        public static SpriteRegion UB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(164f), ScaledX.BB(358f), ScaledY.BB(92f), false);
        /// <summary>
        /// VB, XB and WB follow one another in the first value, since 66 + 12 = 78 and 78 + 12 =
        /// 90. Their second value, 82, equals AB's fourth, so they begin just past AB.
        /// </summary>
        public static SpriteRegion VB => SpriteRegion.Create(ScaledX.BB(66f), ScaledY.BB(82f), ScaledX.BB(12f), ScaledY.BB(32f), false);
        public static SpriteRegion WB => SpriteRegion.Create(ScaledX.BB(90f), ScaledY.BB(82f), ScaledX.BB(22f), ScaledY.BB(32f), false);
        public static SpriteRegion XB => SpriteRegion.Create(ScaledX.BB(78f), ScaledY.BB(82f), ScaledX.BB(12f), ScaledY.BB(32f), false);
        /// <summary>
        /// YB starts at 156 = 66 + 90, the end of AB, and ends at 156 + 54 = 210, where EB, MB, QB
        /// and SB begin.
        /// </summary>
        public static SpriteRegion YB => SpriteRegion.Create(ScaledX.BB(156f), ScaledY.BB(0f), ScaledX.BB(54f), ScaledY.BB(80f), false);
    }
}
