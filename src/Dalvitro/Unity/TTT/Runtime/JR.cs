/*
 * Supplies six fixed sprite regions, each rebuilt on every read by passing four numbers through
 * ScaledX.BB or ScaledY.BB into SpriteRegion.Create along with a flag.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class JR
    {
        /// <summary>
        /// AB is the only entry in this table whose final argument is true.
        /// </summary>
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(184f), ScaledY.BB(0f), ScaledX.BB(68f), ScaledY.BB(120f), true);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(90f), ScaledY.BB(82f), false);
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(40f), ScaledY.BB(82f), ScaledX.BB(40f), ScaledY.BB(36f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(144f), ScaledY.BB(90f), ScaledX.BB(40f), ScaledY.BB(36f), false);
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(82f), ScaledX.BB(40f), ScaledY.BB(36f), false);
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(90f), ScaledY.BB(0f), ScaledX.BB(94f), ScaledY.BB(90f), false);
    }
}
