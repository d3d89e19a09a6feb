/*
 * Names two rectangles on one sprite sheet, each rebuilt on read by passing position and size
 * through ScaledX.BB and ScaledY.BB.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class BadgeAtlas
    {
        public static SpriteRegion Icon => SpriteRegion.Create(ScaledX.BB(184f), ScaledY.BB(0f), ScaledX.BB(72f), ScaledY.BB(74f), false);
        public static SpriteRegion Panel => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(182f), ScaledY.BB(117f), false);
    }
}
