/*
 * Maps three direction values to sprite regions and exposes eight fixed regions rebuilt through
 * SpriteRegion.Create on each read; AB returns the BB, GB or EB property, so each call rescales
 * afresh.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class UR
    {
        /// <summary>
        /// Only three values of the direction type map to a sprite. All other values, including any
        /// added later, fall through to a zero-sized value that skips ScaledX.BB and ScaledY.BB.
        /// </summary>
        public static SpriteRegion AB(BAD direction)
        {
            switch (direction)
            {
                case BAD.DB:
                    return BB;
                case BAD.CB:
                    return GB;
                case BAD.BB:
                    return EB;
                default:
                    return new SpriteRegion(0f, 0f, 0f, 0f, false);
            }
        }

        /// <summary>
        /// BB, GB and EB, the three regions AB returns, share size 62 by 56 at first number 256,
        /// with second numbers 0, 56 and 112.
        /// </summary>
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(256f), ScaledY.BB(0f), ScaledX.BB(62f), ScaledY.BB(56f), false);
        /// <summary>
        /// CB, HB and FB share size 48 by 42 at first number 318, stepping their second numbers by
        /// 42: 0, 42, 84.
        /// </summary>
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(318f), ScaledY.BB(0f), ScaledX.BB(48f), ScaledY.BB(42f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(16f), ScaledX.BB(166f), ScaledY.BB(236f), false);
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(256f), ScaledY.BB(112f), ScaledX.BB(62f), ScaledY.BB(56f), false);
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(318f), ScaledY.BB(84f), ScaledX.BB(48f), ScaledY.BB(42f), false);
        public static SpriteRegion GB => SpriteRegion.Create(ScaledX.BB(256f), ScaledY.BB(56f), ScaledX.BB(62f), ScaledY.BB(56f), false);
        public static SpriteRegion HB => SpriteRegion.Create(ScaledX.BB(318f), ScaledY.BB(42f), ScaledX.BB(48f), ScaledY.BB(42f), false);
        /// <summary>
        /// IB is the only entry here whose final argument is true; its first number 166 is DB's 0 +
        /// 166.
        /// </summary>
        public static SpriteRegion IB => SpriteRegion.Create(ScaledX.BB(166f), ScaledY.BB(0f), ScaledX.BB(90f), ScaledY.BB(256f), true);
    }
}
