/*
 * Nine sprite regions rebuilt per read, all passing false. SR holds the same names with equal
 * numbers except in CB, DB, FB and HB, and neither table reads from the other, so a change here
 * does not reach SR.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class RR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(10f), ScaledY.BB(6f), ScaledX.BB(136f), ScaledY.BB(138f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(292f), ScaledY.BB(0f), ScaledX.BB(110f), ScaledY.BB(210f), false);
        /// <summary>
        /// CB and HB both end at 294 in the second number (148 + 146); SR reaches the same 294 with
        /// 144 + 150 and 146 + 148.
        /// </summary>
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(146f), ScaledY.BB(148f), ScaledX.BB(146f), ScaledY.BB(146f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(4f), ScaledY.BB(392f), ScaledX.BB(128f), ScaledY.BB(114f), false);
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(152f), ScaledY.BB(6f), ScaledX.BB(136f), ScaledY.BB(138f), false);
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(142f), ScaledY.BB(392f), ScaledX.BB(134f), ScaledY.BB(114f), false);
        public static SpriteRegion GB => SpriteRegion.Create(ScaledX.BB(302f), ScaledY.BB(402f), ScaledX.BB(206f), ScaledY.BB(110f), false);
        public static SpriteRegion HB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(148f), ScaledX.BB(144f), ScaledY.BB(146f), false);
        public static SpriteRegion IB => SpriteRegion.Create(ScaledX.BB(402f), ScaledY.BB(0f), ScaledX.BB(110f), ScaledY.BB(210f), false);
    }
}
