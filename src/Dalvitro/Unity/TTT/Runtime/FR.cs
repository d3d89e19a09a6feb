/*
 * Ten fixed atlas regions, each rebuilt by SpriteRegion.Create on every get from values passed
 * through ScaledX.BB and ScaledY.BB. IB fills the left column, 288 by 395 from the origin; every
 * other region starts at x 290 or beyond, to its right after a 2-unit gap.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    /// <summary>
    /// Pixel regions of one atlas. BB is the only entry passing true as the last argument; the
    /// meaning of that flag rests with SpriteRegion.Create.
    /// </summary>
    public static class FR
    {
        public static SpriteRegion AB
        {
            get { return SpriteRegion.Create(ScaledX.BB(558), ScaledY.BB(0), ScaledX.BB(151), ScaledY.BB(153), false); }
        }
        public static SpriteRegion BB
        {
            get { return SpriteRegion.Create(ScaledX.BB(290), ScaledY.BB(268), ScaledX.BB(56), ScaledY.BB(70), true); }
        }
        public static SpriteRegion CB
        {
            get { return SpriteRegion.Create(ScaledX.BB(558), ScaledY.BB(155), ScaledX.BB(83), ScaledY.BB(126), false); }
        }
        public static SpriteRegion DB
        {
            get { return SpriteRegion.Create(ScaledX.BB(348), ScaledY.BB(268), ScaledX.BB(34), ScaledY.BB(36), false); }
        }
        /// <summary>
        /// EB, FB, GB and HB are 132-square tiles in a 2 by 2 block at x 290 or 424 and y 0 or 134,
        /// each step being 132 plus a 2-unit gap; AB and CB stack in the next column at x 558, and
        /// BB, DB and JB sit below the block from y 268.
        /// </summary>
        public static SpriteRegion EB
        {
            get { return SpriteRegion.Create(ScaledX.BB(290), ScaledY.BB(134), ScaledX.BB(132), ScaledY.BB(132), false); }
        }
        public static SpriteRegion FB
        {
            get { return SpriteRegion.Create(ScaledX.BB(290), ScaledY.BB(0), ScaledX.BB(132), ScaledY.BB(132), false); }
        }
        public static SpriteRegion GB
        {
            get { return SpriteRegion.Create(ScaledX.BB(424), ScaledY.BB(134), ScaledX.BB(132), ScaledY.BB(132), false); }
        }
        public static SpriteRegion HB
        {
            get { return SpriteRegion.Create(ScaledX.BB(424), ScaledY.BB(0), ScaledX.BB(132), ScaledY.BB(132), false); }
        }
        public static SpriteRegion IB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(0), ScaledX.BB(288), ScaledY.BB(395), false); }
        }
        public static SpriteRegion JB
        {
            get { return SpriteRegion.Create(ScaledX.BB(290), ScaledY.BB(340), ScaledX.BB(44), ScaledY.BB(32), false); }
        }
    }
}
