/*
 * Eight sprite regions rebuilt per read, all passing false. AB, BB, CB, DB, FB and GB form a grid
 * of 40 by 56 cells at first numbers 0, 40, 80 and second numbers 0, 56.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class VR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(56f), ScaledX.BB(40f), ScaledY.BB(56f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(40f), ScaledY.BB(56f), false);
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(80f), ScaledY.BB(56f), ScaledX.BB(40f), ScaledY.BB(56f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(80f), ScaledY.BB(0f), ScaledX.BB(40f), ScaledY.BB(56f), false);
        /// <summary>
        /// EB starts at 112, which is AB's 56 + 56, and has fourth number 14.
        /// </summary>
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(112f), ScaledX.BB(40f), ScaledY.BB(14f), false);
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(40f), ScaledY.BB(56f), ScaledX.BB(40f), ScaledY.BB(56f), false);
        public static SpriteRegion GB => SpriteRegion.Create(ScaledX.BB(40f), ScaledY.BB(0f), ScaledX.BB(40f), ScaledY.BB(56f), false);
        /// <summary>
        /// HB's second number 50 lies inside BB's 0 to 56 span and its fourth number is 1.
        /// </summary>
        public static SpriteRegion HB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(50f), ScaledX.BB(40f), ScaledY.BB(1f), false);
    }
}
