/*
 * A further table of sprite regions built the same way, with each property scaling its four
 * numbers through ScaledX.BB and ScaledY.BB before calling SpriteRegion.Create.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Each read calls SpriteRegion.Create anew. No entry here passes true as the last argument, unlike EOD.BB
    /// and EOD.TB.
    /// </summary>
    public static class FOD {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(2f), ScaledX.BB(30f), ScaledY.BB(70f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(2f), ScaledY.BB(146f), ScaledX.BB(72f), ScaledY.BB(24f), false);
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(78f), ScaledY.BB(146f), ScaledX.BB(74f), ScaledY.BB(28f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(182f), ScaledY.BB(0f), ScaledX.BB(72f), ScaledY.BB(140f), false);
        public static SpriteRegion EB => SpriteRegion.Create(ScaledX.BB(2f), ScaledY.BB(174f), ScaledX.BB(234f), ScaledY.BB(82f), false);
        /// <summary>
        /// FB starts at second value 72 = 2 + 70, just past AB, and BB starts at 146 = 72 + 74,
        /// just past FB.
        /// </summary>
        public static SpriteRegion FB => SpriteRegion.Create(ScaledX.BB(2f), ScaledY.BB(72f), ScaledX.BB(178f), ScaledY.BB(74f), false);
        /// <summary>
        /// GB ends at 34 + 148 = 182, where DB begins.
        /// </summary>
        public static SpriteRegion GB => SpriteRegion.Create(ScaledX.BB(34f), ScaledY.BB(0f), ScaledX.BB(148f), ScaledY.BB(72f), false);
    }
}
