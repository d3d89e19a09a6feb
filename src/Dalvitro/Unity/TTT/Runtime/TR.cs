/*
 * Defines nine sprite regions, each rebuilt on every read by passing its offsets and sizes through
 * ScaledX.BB and ScaledY.BB into SpriteRegion.Create, all with the last argument false.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// TR moves BB to 294 and gives GB a larger 212 by 112 region at 300, 400. Its other entries
    /// follow the RR layout with small size changes.
    /// </summary>
    public static class TR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(10f), ScaledY.BB(6f), ScaledX.BB(136f), ScaledY.BB(138f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(294f), ScaledY.BB(0f), ScaledX.BB(110f), ScaledY.BB(210f), false);
        /// <summary>
        /// CB ends at 144 + 148 = 292 horizontally, the same right edge as RR's CB.
        /// </summary>
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(144f), ScaledY.BB(144f), ScaledX.BB(148f), ScaledY.BB(152f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(4f), ScaledY.BB(392f), ScaledX.BB(128f), ScaledY.BB(114f), false);
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(152f), ScaledY.BB(6f), ScaledX.BB(136f), ScaledY.BB(138f), false);
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(142f), ScaledY.BB(392f), ScaledX.BB(128f), ScaledY.BB(114f), false);
        /// <summary>
        /// GB's far corner lands at 300 + 212 = 512 and 400 + 112 = 512, matching IB's right edge
        /// of 402 + 110 = 512.
        /// </summary>
        public static SpriteRegion GB => SpriteRegion.Create(ScaledX.BB(300f), ScaledY.BB(400f), ScaledX.BB(212f), ScaledY.BB(112f), false);
        /// <summary>
        /// HB here is 146 wide, where RR and SR use 144.
        /// </summary>
        public static SpriteRegion HB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(148f), ScaledX.BB(146f), ScaledY.BB(148f), false);
        public static SpriteRegion IB => SpriteRegion.Create(ScaledX.BB(402f), ScaledY.BB(0f), ScaledX.BB(110f), ScaledY.BB(210f), false);
    }
}
