/*
 * Seven fixed regions, each built anew on every get by SpriteRegion.Create. FB, GB, BB and CB run
 * left to right along y 0, each starting where the previous ends: 0, 126, 274 and 380.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    public static class YQ
    {
        /// <summary>
        /// All four values are zero; what a zero-size region means is left to SpriteRegion.Create.
        /// </summary>
        public static SpriteRegion AB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(0), ScaledX.BB(0), ScaledY.BB(0), false); }
        }
        public static SpriteRegion BB
        {
            get { return SpriteRegion.Create(ScaledX.BB(274), ScaledY.BB(0), ScaledX.BB(106), ScaledY.BB(96), false); }
        }
        public static SpriteRegion CB
        {
            get { return SpriteRegion.Create(ScaledX.BB(380), ScaledY.BB(0), ScaledX.BB(66), ScaledY.BB(68), false); }
        }
        /// <summary>
        /// DB and EB are 22-square cells at y 100, directly under GB, at x 126 and 148.
        /// </summary>
        public static SpriteRegion DB
        {
            get { return SpriteRegion.Create(ScaledX.BB(126), ScaledY.BB(100), ScaledX.BB(22), ScaledY.BB(22), false); }
        }
        public static SpriteRegion EB
        {
            get { return SpriteRegion.Create(ScaledX.BB(148), ScaledY.BB(100), ScaledX.BB(22), ScaledY.BB(22), false); }
        }
        public static SpriteRegion FB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(0), ScaledX.BB(126), ScaledY.BB(126), false); }
        }
        public static SpriteRegion GB
        {
            get { return SpriteRegion.Create(ScaledX.BB(126), ScaledY.BB(0), ScaledX.BB(148), ScaledY.BB(100), false); }
        }
    }
}
