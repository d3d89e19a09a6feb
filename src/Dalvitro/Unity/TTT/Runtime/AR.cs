/*
 * Four fixed regions, each built anew on every get by SpriteRegion.Create from values passed
 * through ScaledX.BB and ScaledY.BB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;

    public static class AR
    {
        /// <summary>
        /// AB, DB and BB are 48 by 42 cells side by side at y 86, at x 0, 48 and 96, below CB,
        /// which ends at y 82.
        /// </summary>
        public static SpriteRegion AB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(86), ScaledX.BB(48), ScaledY.BB(42), false); }
        }
        public static SpriteRegion BB
        {
            get { return SpriteRegion.Create(ScaledX.BB(96), ScaledY.BB(86), ScaledX.BB(48), ScaledY.BB(42), false); }
        }
        public static SpriteRegion CB
        {
            get { return SpriteRegion.Create(ScaledX.BB(0), ScaledY.BB(0), ScaledX.BB(238), ScaledY.BB(82), false); }
        }
        public static SpriteRegion DB
        {
            get { return SpriteRegion.Create(ScaledX.BB(48), ScaledY.BB(86), ScaledX.BB(48), ScaledY.BB(42), false); }
        }
    }
}
