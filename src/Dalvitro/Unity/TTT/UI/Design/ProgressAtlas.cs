/*
 * Names a progress widget's background, two icons and a three-piece bar, each region rebuilt on
 * read.
 */
using Dalvitro.Unity.TTT.Runtime;
namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class ProgressAtlas
    {
        public static SpriteRegion IconA => SpriteRegion.Create(ScaledX.BB(133f), ScaledY.BB(70f), ScaledX.BB(66f), ScaledY.BB(64f), false);
        public static SpriteRegion IconB => SpriteRegion.Create(ScaledX.BB(133f), ScaledY.BB(0f), ScaledX.BB(64f), ScaledY.BB(68f), false);
        public static SpriteRegion Background => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(131f), ScaledY.BB(85f), false);
        /// <summary>
        /// The bar pieces meet edge to edge at y 87: the left spans x 97 to 111, the middle 111 to
        /// 117 and the right 117 to 131, ending flush with the 131-wide Background.
        /// </summary>
        public static SpriteRegion BarLeft => SpriteRegion.Create(ScaledX.BB(97f), ScaledY.BB(87f), ScaledX.BB(14f), ScaledY.BB(28f), false);
        public static SpriteRegion BarMiddle => SpriteRegion.Create(ScaledX.BB(111f), ScaledY.BB(87f), ScaledX.BB(6f), ScaledY.BB(28f), false);
        public static SpriteRegion BarRight => SpriteRegion.Create(ScaledX.BB(117f), ScaledY.BB(87f), ScaledX.BB(14f), ScaledY.BB(28f), false);
    }
}
