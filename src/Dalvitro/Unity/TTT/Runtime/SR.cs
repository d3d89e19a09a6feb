/*
 * Nine sprite regions rebuilt per read, all passing false, matching RR's numbers everywhere except
 * CB, DB, FB and HB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class SR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(10f), ScaledY.BB(6f), ScaledX.BB(136f), ScaledY.BB(138f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(0f), ScaledX.BB(110f), ScaledY.BB(210f), false);
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(144f), ScaledX.BB(146f), ScaledY.BB(150f), false);
        /// <summary>
        /// DB ends at 3 + 129 = 132 in the first number, as RR.DB does with 4 + 128.
        /// </summary>
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(3f), ScaledY.BB(392f), ScaledX.BB(129f), ScaledY.BB(114f), false);
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(152f), ScaledY.BB(6f), ScaledX.BB(136f), ScaledY.BB(138f), false);
        /// <summary>
        /// FB differs from RR.FB in end point as well: 143 + 128 = 271 here against 142 + 134 = 276
        /// there.
        /// </summary>
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(143f), ScaledY.BB(392f), ScaledX.BB(128f), ScaledY.BB(114f), false);
        public static SpriteRegion GB => SpriteRegion.Create(ScaledX.BB(302f), ScaledY.BB(402f), ScaledX.BB(206f), ScaledY.BB(110f), false);
        public static SpriteRegion HB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(146f), ScaledX.BB(144f), ScaledY.BB(148f), false);
        /// <summary>
        /// IB's first number 402 is BB's 292 + 110.
        /// </summary>
        public static SpriteRegion IB => SpriteRegion.Create(ScaledX.BB(402f), ScaledY.BB(0f), ScaledX.BB(110f), ScaledY.BB(210f), false);
    }
}
