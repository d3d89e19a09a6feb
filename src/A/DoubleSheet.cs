/*
 * Splits a sheet into two equal 355 by 353 regions side by side, rebuilt through
 * SpriteRegion.Create on every read.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public static class DoubleSheet
    {
        public static SpriteRegion LeftHalf
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(355f), ScaledY.BB(353f), false);
        }

        /// <summary>
        /// Begins at x 355, exactly where LeftHalf ends, so the two halves touch with no gap.
        /// </summary>
        public static SpriteRegion RightHalf
        {
            get => 
                SpriteRegion.Create(ScaledX.BB(355f), ScaledY.BB(0f), ScaledX.BB(355f), ScaledY.BB(353f), false);
        }
    }
}
