/*
 * Four sprite regions rebuilt per read, all passing false. CB's second number 240 is AB's 0 + 240,
 * and its first number 354 is four short of AB's 228 + 130 = 358.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class QR
    {
        public static SpriteRegion AB => SpriteRegion.Create(ScaledX.BB(228f), ScaledY.BB(0f), ScaledX.BB(130f), ScaledY.BB(240f), false);
        public static SpriteRegion BB => SpriteRegion.Create(ScaledX.BB(182f), ScaledY.BB(338f), ScaledX.BB(170f), ScaledY.BB(170f), false);
        public static SpriteRegion CB => SpriteRegion.Create(ScaledX.BB(354f), ScaledY.BB(240f), ScaledX.BB(148f), ScaledY.BB(138f), false);
        public static SpriteRegion DB => SpriteRegion.Create(ScaledX.BB(4f), ScaledY.BB(166f), ScaledX.BB(162f), ScaledY.BB(164f), false);
    }
}
