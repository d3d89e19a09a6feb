/*
 * Four fixed regions, each built anew on every get by SpriteRegion.Create, with every value first
 * passed through ScaledX.BB or ScaledY.BB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    public static class BR
    {
        /// <summary>
        /// AB, CB and DB are 103-square cells at y 459, under BB's 456 height, placed right to left
        /// at x 210, 105 and 0 with 2-unit gaps.
        /// </summary>
        public static SpriteRegion AB
        {
            get { return SpriteRegion.Create(ScaledX.BB(210), ScaledY.BB(459), ScaledX.BB(103), ScaledY.BB(103), false); }
        }
        public static SpriteRegion BB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(0), ScaledX.BB(412), ScaledY.BB(456), false); }
        }
        public static SpriteRegion CB
        {
            get { return SpriteRegion.Create(ScaledX.BB(105), ScaledY.BB(459), ScaledX.BB(103), ScaledY.BB(103), false); }
        }
        public static SpriteRegion DB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(459), ScaledX.BB(103), ScaledY.BB(103), false); }
        }
    }
}
