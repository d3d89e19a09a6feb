/*
 * Names a 305 by 457 panel at the origin and a 119 by 119 square placed two units to its right, at
 * x 307.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI.Design
{
    public static class LargePanelAtlas
    {
        public static SpriteRegion Square => SpriteRegion.Create(ScaledX.BB(307f), ScaledY.BB(0f), ScaledX.BB(119f), ScaledY.BB(119f), false);
        public static SpriteRegion Panel => SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(305f), ScaledY.BB(457f), false);
    }
}
